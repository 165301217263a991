/*
 * Declares one method, LoadData, which takes a single System.Data DataRow.
 */
using System.Data;

namespace BRATEZA.RAMVTypeLib {
    public interface IData {
        void LoadData(DataRow oDataRow);
    }
}
