/*
 * Defines the two adjustment kinds, Qoh as 0 and Qat as 1.
 */
namespace DalveRio.Pos.Terminal.ServiceChannels.Csi.Icd
{
    public enum AdjustmentType
    {
        Qoh = 0,
        Qat = 1
    }
}
