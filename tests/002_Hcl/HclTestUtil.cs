using System;
using System.Reflection;

namespace Suite.Tests.Hcl
{
    /// <summary>Calls the non-public members the module's framework calls.</summary>
    internal static class HclTestUtil
    {
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }
    }
}
