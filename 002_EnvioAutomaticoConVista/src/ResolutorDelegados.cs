/*
 * Fills the static delegate fields of a type found by metadata token. For each field, the field's
 * own token plus 100663296 gives the target method, and a delegate of that type is created and
 * stored in the field. Example: typemdt 5 resolves token 33554437.
 */
using System;

namespace EnvioAutomaticoConVista
{
    class ResolutorDelegados
    {

        internal static System.Reflection.Module modulo;

        internal delegate void AccionObjeto(object o);
        internal static void InicializarDelegados(int typemdt)
        {
            Type tipo = modulo.ResolveType(33554432 + typemdt);
            foreach (System.Reflection.FieldInfo fi in tipo.GetFields())
            {
                object d = (System.Reflection.MethodInfo)modulo.ResolveMethod(fi.MetadataToken + 100663296);//destino
                fi.SetValue(null, (MulticastDelegate)Delegate.CreateDelegate(tipo, (System.Reflection.MethodInfo)d));
            }
        }

        static ResolutorDelegados()
        {
            modulo = typeof(ResolutorDelegados).Assembly.ManifestModule;
        }
    }
}
