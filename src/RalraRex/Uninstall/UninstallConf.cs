namespace RalraRex.Uninstall
{
    public static class UninstallConf
    {
        /// <summary>True when the run should end with the uninstall going ahead (exit code 1).</summary>
        public static bool shouldUninstall;
    }
}
