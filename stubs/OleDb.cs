// Stand-in for the parameter types of System.Data.OleDb, compiled into Program.dll: Mono's
// System.Data has the OleDb classes only as stubs that throw NotImplementedException, while the
// data-access classes describe every SQL parameter as an OleDbParameter. Only what they use is
// here: a name, a value and the declared type and size. DbHelperSQL hands name and value on to
// the SQLite command. Types in this source file take precedence over System.Data's (CS0436).
namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Integer,
        VarChar,
        Date,
        Currency
    }

    public sealed class OleDbParameter
    {
        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType)
        {
            Size = size;
        }

        public string ParameterName { get; set; }

        public OleDbType OleDbType { get; set; }

        public int Size { get; set; }

        public object Value { get; set; }
    }
}
