/*
 * Device states polled by the hardware timer; only BToolKey_SlaveOk counts as connected.
 */
namespace Driver
{
    public  enum BToolSlaveStatus
    {
        AllNotInitialized = 0,
        BToolKeyOK = 1,
        BToolKey_SlaveOk = 2,
        BToolKey_SlaveBad = 3,
    }
   
}
