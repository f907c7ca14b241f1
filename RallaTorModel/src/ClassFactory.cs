using System;

namespace RallaTor.Model
{
    /// <summary>Creates the DAL module named by its full class name (RallaTor.DAL.Oracle.PDV.PDV, ...).</summary>
    public static class ClassFactory
    {
        public static object CreateModule(string className)
        {
            return Activator.CreateInstance(Type.GetType(className, true));
        }
    }
}
