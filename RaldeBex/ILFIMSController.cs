/*
 * Contract with a single operation, SetSerialNumber, which takes no arguments and returns nothing.
 */
namespace RaldeBex
{
    public interface ILFIMSController
    {
        void SetSerialNumber();
    }
}
