// Stand-in for the maker's data library (SELLELOR.Data): the codes of control types and
// control properties that the workflow tables store as numbers.
namespace SELLELOR.Data
{
    public class DataValue
    {
        public enum CONTROL_TYPE
        {
            LIST = 0
        }

        public enum CONTROL_PROPERTY
        {
            SET_ITEM = 0
        }
    }
}
