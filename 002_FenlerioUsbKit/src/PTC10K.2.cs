namespace Fenlerio.UsbKit
{
    public enum PTCSourceEnum { Internal, External }

    /// <summary>
    /// Signature of TempInput.InputChanged; Sender is the input control that raised it.
    /// </summary>
    public delegate void WEIInputEvent(object Sender);
}
