// Test helper: reads a field of a game object by name, as the inspector shows it.
public static class TestFields
{
    public static object Get(object pTarget, string pField)
    {
        return GameStart.Inspector.Get(pTarget, pField);
    }
}
