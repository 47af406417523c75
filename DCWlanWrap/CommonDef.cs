namespace DCWlanWrap
{
    /// <summary>
    /// Pairing method codes that native callers pass to Connect. They are the ConnectionTypes
    /// values, so both stay in step.
    /// </summary>
    public static class CommonDef
    {
        public const int CONN_METHOD_PBC = (int)ConnectionTypes.QuickConnect;
        public const int CONN_METHOD_PIN_AS_PIN = (int)ConnectionTypes.UseTheirPin;
        public const int CONN_METHOD_PIN = (int)ConnectionTypes.UseMyPin;
    }
}
