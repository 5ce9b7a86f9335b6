/*
 * Defines a two-value enum, PDRange200uA and PDRange2mA, in declaration order.
 */
namespace Fenlerio.UsbKit
{
    public enum PLD5000EVPDRange
    {
        /// <summary>
        /// Implicitly 0, so default(PLD5000EVPDRange) yields this member.
        /// </summary>
        PDRange200uA,
        PDRange2mA
    }
}
