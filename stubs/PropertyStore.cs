// Stand-in for the data-access library that src/ was written against: keeps the property values
// of an entity that DefaultGateway.Create makes as a proxy of its interface.
using System;
using System.Collections.Generic;
using Castle.DynamicProxy;

namespace NBear.Data.Facade
{
    /// <summary>
    /// PropertyStore
    /// </summary>
    internal class PropertyStore : IInterceptor
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void Intercept(IInvocation invocation)
        {
            // Entity interfaces have only properties: get_Name and set_Name.
            string name = invocation.Method.Name.Substring(4);
            object value;
            if (invocation.Method.Name.StartsWith("set_"))
            {
                values[name] = invocation.Arguments[0];
            }
            else if (values.TryGetValue(name, out value))
            {
                invocation.ReturnValue = value;
            }
            else if (invocation.Method.ReturnType.IsValueType)
            {
                invocation.ReturnValue = Activator.CreateInstance(invocation.Method.ReturnType);
            }
        }
    }
}
