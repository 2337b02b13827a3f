/*
 * Keeps one lazily created engine, whose constructor sets the inherited FPathedEngine to a
 * relative DLL path.
 */
using ZenmeMex.Common;
using ZenmeMex.Common.Business;
using ZenmeMex.SQLSvr.Domain.Common;

namespace ZenmeMex.SQLSvr.SQLLab {
    public class TSQLabEng : TWinSQLTuningBaseCOMWrapper {
        private static TSQLabEng FSQLLabEng;

        public static TSQLabEng getSQLLabEng() {
            if (FSQLLabEng == null) {
                FSQLLabEng = new TSQLabEng();
            }
            return FSQLLabEng;
        }

        /// <summary>
        /// Private, so instances come only from getSQLLabEng.
        /// </summary>
        private TSQLabEng()
        {
            FPathedEngine = ".\\QOptEngineLib.dll";
        }
    }
}
