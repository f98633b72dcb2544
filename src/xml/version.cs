/*
 * Defines the shapes that XmlSerializer maps XML documents onto. Confirurations is read from a
 * root element named Confirurations, whose repeated Confiruration children fill its list with no
 * wrapper element. Each entry carries ID, ModelName, Version and DllFile as plain strings, with no
 * parsing or checking. Messages is read from a root element named messages and holds one localized
 * caption per lowercase child element; versionInfo uses infodlgtitle, infookbutton and
 * versiontitle. Element names come from the attribute strings and XML matching is case-sensitive,
 * so the spelling Confiruration must match the files exactly, and an absent element leaves its
 * property null.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace LibConfigCS.xml
{
	/// <remarks/>
	[System.Xml.Serialization.XmlRootAttribute("Confirurations")]
	public class Confirurations
	{
		
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Confiruration")]
        public List<Confiruration> Confiruration { get; set; }
	}

    /// <remarks/>
    public class Confiruration
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ID")]
        public string ID { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ModelName")]
        public string ModelName { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Version")]
        public string Version { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DllFile")]
        public string DllFile { get; set; }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlRootAttribute("messages")]
    public class Messages  
    {
        /// <summary>
        /// Both constants are static, so XmlSerializer never reads them from or writes them to the
        /// messages file. Being const, they are copied into each referencing assembly at build
        /// time, so callers must be rebuilt after a change.
        /// </summary>
        public const string IF_ERROR_FILE	    = @"/error.txt";
        /// <summary>
        /// The same text is written as a literal in the caption of versionInfo's missing-messages
        /// error box instead of being read from here, so editing this constant does not change that
        /// dialog. The localized systemerror element is a separate value again.
        /// </summary>
        public const string SYSTEM_ERROR        = "System error";
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("formtitle")]
        public string FormTitle { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("terminalgroup")]
        public string TerminalGroup { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("modeltitle")]
        public string ModelTitle { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("firmwaretitle")]
        public string FirmwareTitle { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("configgroup")]
        public string ConfigGroup { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("configtitle")]
        public string ConfigTitle { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("filebutton")]
        public string FileButton { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("checkbutton")]
        public string CheckButton { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("savecheck")]
        public string SaveCheck { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("systemerror")]
        public string SystemError { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("unexpected")]
        public string Unexpected { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("confignotexist")]
        public string ConfigNotExist { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("configisempty")]
        public string ConfigIsEmpty { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dllnotfound")]
        public string DllNotFound { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("filefilter")]
        public string FileFilter { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("dialogtitle")]
        public string DialogTitle { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("success")]
        public string Success { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("resultdlgtitle")]
        public string ResultDlgTitle { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errcntmessage")]
        public string ErrCntMessage { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("linetitle")]
        public string LineTitle { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("errortitle")]
        public string ErrorTitle { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("datatitle")]
        public string DataTitle { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("closebutton")]
        public string CloseButton { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("savefilter")]
        public string SaveFilter { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("savetitle")]
        public string SaveTitle { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("multierror")]
        public string MultiError { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("paramerror")]
        public string ParamError { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("valueerror")]
        public string ValueError { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("toolarge")]
        public string TooLarge { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("formaterror")]
        public string FormatError { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("notexists")]
        public string NotExists { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("help")]
        public string Help { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("versioninfo")]
        public string VersionInfo { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("infodlgtitle")]
        public string InfoDlgTitle { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("infookbutton")]
        public string InfoOKButton { get; set; }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("versiontitle")]
        public string VersionTitle { get; set; }
    }
}
