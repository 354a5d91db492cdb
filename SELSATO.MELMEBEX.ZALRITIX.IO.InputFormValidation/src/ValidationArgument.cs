namespace SELSATO.MELMEBEX.ZALRITIX.IO.InputFormValidation
{
    /// <summary>
    /// 入力チェックの引数(validation の var 要素)
    /// </summary>
    public class ValidationArgument
    {
    }
}
