/*
 * Implements IDataParameter as a plain property holder whose constructor sets an input parameter
 * typed as string, reading the current row version.
 */
using System.Data;

namespace WELRENIX
{
    /// <summary>
    /// 查询参数
    /// </summary>
    public class MallocDataParamete : IDataParameter
    {
        public MallocDataParamete(string name, object value)
        {
            ParameterName = name;
            Value = value;
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
            DbType = DbType.String;
        }

        public DbType DbType { get; set; }
        public ParameterDirection Direction { get; set; }
        /// <summary>
        /// Always reports nullable; the value itself is never checked.
        /// </summary>
        public bool IsNullable { get { return true; } }
        public string ParameterName { get; set; }
        /// <summary>
        /// SourceColumn stays null unless set.
        /// </summary>
        public string SourceColumn { get; set; }
        public DataRowVersion SourceVersion { get; set; }
        public object Value { get; set; }
    }
}
