/*
 * Enumerates markets as fixed integer codes, 0 through 17.
 */
namespace Belvino.AppInstaller
{
    public enum MarketEnum
    {
        /// <summary>
        /// Zero is the default of any unassigned MarketEnum, so it maps to Undefined.
        /// </summary>
        Undefined = 0,
        Macola_SM = 1,
        Macola_ECI = 2,
        EOL_SM = 3,
        Syspro_SM = 4,
        Syspro_MOM = 5,
        Generic_SM = 6,
        JDE_AS400_SM = 7,
        JDE_E1_SM = 8,
        SAGE_X3_SM = 9,
        SAP_B1_SM = 10,
        IFS_SM = 11,
        Acumatica_SM = 12,
        MYOB_SM = 13,
        ECI_ECI = 14,
        ECI_SM = 15,
        NETSUITE_SM = 16,
        AX2012_SM = 17
    }
}
