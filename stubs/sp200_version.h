/* Stand-in: version header of the SP-200's configuration library (stubs/cfgcheck.c). */
#define CFG_GLOBAL_PSN_FW_VERSION "02.105"
