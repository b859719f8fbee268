using System.Linq;

namespace solsaLia.eObj
{
    /// <summary>
    /// Declaration of transaction types
    /// 
    /// Salary
    /// Material : purchase of raw material
    /// Sell : selling a product
    /// Transfert : transfet between accounts
    /// Invest : invest capital between accounts
    /// Collect : Government collects all money from the company to its TreasuryBond or TreasuryBill saccount
    /// Adjust : Used to adjust money on the account
    /// </summary>
    public enum transaction_type { Salary, Material, Sell, Transfert, Invest, Collect, Adjust };
}
