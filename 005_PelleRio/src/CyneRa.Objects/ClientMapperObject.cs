/*
 * Holds the result of a license check as read-only values set once in the constructor: customer
 * name, two flags, days remaining and the licensed major version.
 */
namespace CyneRa.Objects;

internal class ClientMapperObject
{
    readonly string _Account;
    readonly int rule;
    readonly bool m_Product;
    readonly bool m_Singleton;
    readonly int m_Record;

    /// <summary>
    /// Parameter names and accessor names do not line up: isExpired is read back by ResetIssuer,
    /// isStandard by RevertIssuer and daysRemaining by SelectIssuer.
    /// </summary>
    internal ClientMapperObject(string customer, bool isStandard, bool isExpired, int daysRemaining, int productAllowed)
    {
        _Account = customer;
        m_Singleton = isStandard;
        m_Product = isExpired;
        rule = daysRemaining;
        m_Record = productAllowed;
    }

    internal string Customer => _Account;
    internal int SelectIssuer() => rule;
    internal bool ResetIssuer() => m_Product;
    internal bool RevertIssuer() => m_Singleton;
    internal int Version => m_Record;

    internal static bool SetError() => true;
    internal static bool FlushError() => false;
}
