// Stand-in for the maker's service factory: creates the class that Web.config appSettings maps to typeof(T).FullName.
using System;
using System.Configuration;

namespace VALRELIO.Runtime.Biz.Service
{
    public static class ServiceFactory
    {
        public static T GetService<T>()
        {
            return (T)Activator.CreateInstance(Type.GetType(ConfigurationManager.AppSettings[typeof(T).FullName], true));
        }
    }
}
