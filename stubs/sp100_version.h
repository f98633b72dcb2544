/* Stand-in: version header of the SP-100's configuration library (stubs/cfgcheck.c). */
#define CFG_GLOBAL_PSN_FW_VERSION "01.020"
