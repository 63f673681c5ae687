/*
 * Carries the single integer that both sample service methods return.
 */
namespace QuaviNia.TaldeTia.Wechat.Tenpay.Samples;

public class SampleDto
{
    public int Value { get; set; }
}
