// Test helper: a platform that answers every purchase and video as paid. Only tests install it.
public class PaidPlatform : ExternalInterfaceHandler
{
    public static void Install(bool pPaid)
    {
        Instance = pPaid ? new PaidPlatform() : new ExternalInterfaceHandler();
    }

    protected override string Answer(eEXTERNAL_REQ_TYPE requestType, string requestedId)
    {
        return "true";
    }
}
