using UnityEngine;

/// <summary>
/// Plain settable container for a voucher. No values are checked here.
/// </summary>
public class VoucherData
{
    public VoucherData()
    {
    }

    public string Code
    {
        get;
        set;
    }

    public int DiscountPercentage
    {
        get;
        set;
    }

    public float Weigth
    {
        get;
        set;
    }
}
