/*
 * Numeric event IDs for logging, blocked by range: general events from 0, failures from 100,
 * services from 2000 and client device events at 3000. Every value is explicit, so reordering the
 * members changes no number.
 */
namespace DalveRio.Pos.Utilities.Logging
{
    public enum DalveRioEvents
    {
        GeneralMessage = 0,
        ApplicationStart = 1,
        ApplicationStop = 3,
        ServiceStart = 3,
        ServiceStop = 4,
        GeneralWarning = 5,
        PurgingData = 6,

        GeneralError = 100,
        FailureStartService = 101,
        FailaureStopService = 102,
        MsmqServiceNotAccessible = 103,
        
        //Services
        TlogHarvesterSkipTransaction = 2000,
        BpsServiceException = 2001,
        FailedScheduledTask = 2002,

        //Client Device
        ClientCommandReceived = 3000
    }
}
