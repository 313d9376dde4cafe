/*
 * Looks up one DICTSYSPARA row by its parameter number and returns its number, name and value as
 * strings.
 */
using System;
using System.Data;

namespace ClassGps
{
    /// <summary>
    /// GPS公共数据
    /// </summary>
    public class csGPS_cm : ClassBasic.csBasic
    {
        /// <summary>
        /// 取系统参数：编号、名称、参数值
        /// </summary>
        public string[] returnSysParaValues(int pnopara)
        {
            DataTable dt = this.GetDt("DICTSYSPARA", "select NOPARA,CPARANAME,CPARAVALUE from DICTSYSPARA where NOPARA=" + pnopara);
            // Rows[0] throws when no row has that number; null fields become empty strings.
            return Array.ConvertAll(dt.Rows[0].ItemArray, Convert.ToString);
        }
    }
}
