/*
 * Supplies the shared setup and reflection helpers for the form tests. The constructor moves the
 * working directory to the folder holding the form assembly and deletes ErrorFile, so relative
 * paths such as settings/messages.xml resolve there and every test starts without an error file.
 * Find, Call and SetField reach controls by name and non-public members by reflection, and fail
 * with an exception when the name is missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using LibConfigCS.xml;

namespace LibConfigCS.Tests
{
    /// <summary>
    /// 出力フォルダ(settings/ を含む)を作業フォルダとしてフォームを動かすテストの基底
    /// </summary>
    public abstract class FormTestBase
    {
        protected const string ErrorFile = "error.txt";

        protected FormTestBase()
        {
            // The current directory is process-wide, so every test class derived from this base
            // shares it.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(configForm).Assembly.Location));
            File.Delete(ErrorFile);
        }

        /// <summary>プログラムと同じくメインウィンドウを開く(Load が走る)</summary>
        protected static configForm StartMainWindow()
        {
            // configForm_Load は XML のストリームを閉じないため、前のフォームの分をここで解放する
            GC.Collect();
            GC.WaitForPendingFinalizers();
            configForm form = new configForm();
            form.Show();
            return form;
        }

        /// <summary>action の中で開いたメッセージボックスを閉じ(テストを止めない)、その見出しを返す</summary>
        protected static string CloseMessageBox(Action action)
        {
            string caption = null;
            // A Windows Forms timer ticks through the UI thread's message loop, which keeps
            // running while a modal box is open, so a tick can close the box from inside action.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The first open modal form is taken as the box; caption stays null if none
                    // appeared.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
                    if (box != null)
                    {
                        caption = box.Text;
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return caption;
        }

        protected static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls as well; an unknown name throws on the index and a wrong
            // type throws on the cast.
            return (T)form.Controls.Find(name, true)[0];
        }

        protected static object Call(object target, string method, params object[] args)
        {
            // Only non-public instance methods are looked up; an exception thrown inside the
            // method reaches the caller wrapped in TargetInvocationException.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        protected static void SetField(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        protected static Messages LoadMessages()
        {
            using (FileStream fs = new FileStream("settings/messages.xml", FileMode.Open, FileAccess.Read))
            {
                // Read separately from the form, so tests compare the form's text with the same
                // settings file.
                return (Messages)new XmlSerializer(typeof(Messages)).Deserialize(fs);
            }
        }
    }
}
