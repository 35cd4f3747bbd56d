using System;
using System.Reflection;

namespace MetadataResolution
{
	internal class DelegateBinder
	{
		internal static void BindDelegates(int typemdt)
		{
			Type type = ResolveTypeByToken(DelegateBinder.OwnerModule, 33554432 + typemdt);
			FieldInfo[] fields = type.GetFields();
			for (int i = 0; i < fields.Length; i++)
			{
				FieldInfo fieldInfo = fields[i];
				MethodInfo methodInfo = (MethodInfo)ResolveMethodByToken(DelegateBinder.OwnerModule, fieldInfo.MetadataToken + 100663296);
				fieldInfo.SetValue(null, CreateDelegateFromMethod(type, methodInfo));
			}
		}

		public DelegateBinder()
		{
			EnsureInitialized();
		}

		static DelegateBinder()
		{
			App.Tasks.NoOpRunner.Execute();
			DelegateBinder.OwnerModule = TypeOf(typeof(DelegateBinder).TypeHandle).Assembly.ManifestModule;
		}

		internal static Type ResolveTypeByToken(Module module, int token)
		{
			return module.ResolveType(token);
		}

		internal static MethodBase ResolveMethodByToken(Module module, int token)
		{
			return module.ResolveMethod(token);
		}

		internal static Delegate CreateDelegateFromMethod(Type type, MethodInfo method)
		{
			return Delegate.CreateDelegate(type, method);
		}

		internal static bool IsInstanceNull()
		{
			return DelegateBinder.instance == null;
		}

		internal static DelegateBinder GetInstance()
		{
			return DelegateBinder.instance;
		}

		internal static void EnsureInitialized()
		{
			App.Tasks.NoOpRunner.Execute();
		}

		internal static Type TypeOf(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		internal static Module OwnerModule;

		private static DelegateBinder instance;

		internal delegate void BindingAction(object o);
	}
}
