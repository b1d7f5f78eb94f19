/*
 * Three outcomes, Success, NeedToReboot and Failure, with default values 0, 1, 2.
 */
namespace NetworkAdapterConfigurator {
    public enum ManagementNetworkAdapterResultType {
        Success,
        NeedToReboot,
        Failure
    }
}
