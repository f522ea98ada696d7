/*
 * Holds one record as eighteen public string fields, all assigned by the constructor in
 * declaration order with no checks. It has no properties, so callers read the fields directly.
 */
namespace PritaVia
{
    public struct ergISO
    {
        public string UN_NUMBER, MATERIAL, SISO_MAX_M, SPRO_MAXDM, SPRO_MAXNM, LISO_MAX_M, LPRO_MAXDM, LPRO_MAXNM;
        public string SISO_MAX, SPRO_MAXD, SPRO_MAXN, LISO_MAX, LPRO_MAXD, LPRO_MAXN;
        public string SHIP_HAZ, WATER, SORT_ID, W_FRMULA;
        /// <summary>
        /// Parameters follow field order, with wAter going to WATER. The parameterless default
        /// leaves all eighteen fields null, and copies of the struct are independent of each other.
        /// </summary>
        public ergISO(string uN_NUMBER, string mATERIAL, string sISO_MAX_M, string sPRO_MAXDM, string sPRO_MAXNM, string lISO_MAX_M, string lPRO_MAXDM, string lPRO_MAXNM, string sISO_MAX, string sPRO_MAXD, string sPRO_MAXN, string lISO_MAX, string lPRO_MAXD, string lPRO_MAXN, string sHIP_HAZ, string wAter, string sORT_ID, string w_FRMULA)
        {
            UN_NUMBER = uN_NUMBER;
            MATERIAL = mATERIAL;
            SISO_MAX_M = sISO_MAX_M;
            SPRO_MAXDM = sPRO_MAXDM;
            SPRO_MAXNM = sPRO_MAXNM;
            LISO_MAX_M = lISO_MAX_M;
            LPRO_MAXDM = lPRO_MAXDM;
            LPRO_MAXNM = lPRO_MAXNM;
            SISO_MAX = sISO_MAX;
            SPRO_MAXD = sPRO_MAXD;
            SPRO_MAXN = sPRO_MAXN;
            LISO_MAX = lISO_MAX;
            LPRO_MAXD = lPRO_MAXD;
            LPRO_MAXN = lPRO_MAXN;            
            SHIP_HAZ = sHIP_HAZ;
            WATER = wAter;
            SORT_ID = sORT_ID;
            W_FRMULA = w_FRMULA;
        }
    }
}
