namespace ClassStat
{
    /// <summary>
    /// 选择车辆（frmCarMile 只持有它的实例）
    /// </summary>
    public class frmSelectCar : System.Windows.Forms.Form
    {
    }
}
