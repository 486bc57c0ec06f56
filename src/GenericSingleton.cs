using System;
using System.Reflection;
// Generic Singleton
// 通用继承模式
// https://msdn.microsoft.com/en-us/library/1hsw9b2c(v=vs.80).aspx
public class GenericSingleton<T> where T : class {
        private static volatile T _instance;
        public GenericSingleton(){
        }
        /// <summary>
        /// Created lazily through a parameterless constructor, public or not, so T may hide its
        /// constructor. If T declares none, ci is null and the call fails.
        /// </summary>
        public static T Instance { 
            get {
                if (_instance == null) {
                    Type t = typeof(T);
                    ConstructorInfo ci = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], new ParameterModifier[0]);
                    _instance = (T)ci.Invoke(new object[0]);
                }
                return _instance;
            }
        }
}
