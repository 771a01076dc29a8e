/*
 * Result of in-app purchase initialization. Success is derived from the status code, and the
 * product list is read from the purchase manager's instance.
 */
using System;
using System.Collections.Generic;

public class WP8_InAppsInitResult : WP8_Result
{

    /// <summary>
    /// Only status code 0 counts as success, and any other value is a failure.
    /// </summary>
    public WP8_InAppsInitResult(int statusCode) : base(statusCode == 0)
    { }


    [Obsolete("This property is deprecated. Use 'Products' property instead")]
    public List<WP8ProductTemplate> products
    {
        get
        {
            return Products;
        }
    }

    public List<WP8ProductTemplate> Products
    {
        get
        {
            // The list is fetched from WP8InAppPurchasesManager.Instance on each access, not
            // stored when the result is built.
            return WP8InAppPurchasesManager.Instance.Products;
        }
    }
}
