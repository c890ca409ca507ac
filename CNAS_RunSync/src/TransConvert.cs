/*
 * Serializes a list of DataRows to a JSON string with Json.NET's default settings.
 */
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace CnasSynchronousCommon
{
    /// <summary>
    /// 数据转换
    /// </summary>
    public static class TransConvert
    {
        public static string ListToString(List<DataRow> lst)
        {
            return JsonConvert.SerializeObject(lst);
        }
    }
}
