/*
 * Uses reflection to register the public methods of provider types by name and invokes them as
 * static calls; one shared instance lives in FF. A static method with no parameters, or whose
 * first parameter passes GP.IsFuncParamType, is a plain functoid; any other static method is an
 * aggregate.
 */
using System;
using System.Collections;
using System.Reflection;
using LORBEFEN.Core;
using LORBEFEN.EntityClasses;
using System.Collections.Generic;

namespace LORBEFEN.Processing
{
	public class FunctoidFactory
	{
		private Hashtable methods = new Hashtable();
		private Hashtable aggregates = new Hashtable();

		public static FunctoidFactory FF = new FunctoidFactory();

		public void AddFunctoidProvider(Type functoidProvider)
		{
			MethodInfo[] mis = functoidProvider.GetMethods();
			foreach (MethodInfo mi in mis)
			{
				// A later provider replaces same-named entries. A same-named instance method
				// removes the entry without adding one, and among overloads the last one
				// enumerated wins.
				if (methods.Contains(mi.Name))
				{
					methods.Remove(mi.Name);
				}
				if (aggregates.Contains(mi.Name))
				{
					aggregates.Remove(mi.Name);
				}
				if (mi.IsStatic)
				{
					ParameterInfo[] pis = mi.GetParameters();
					if (pis.Length==0 || GP.IsFuncParamType(pis[0].ParameterType))
					{
						methods.Add(mi.Name, mi);
					}
					else
					{
						aggregates.Add(mi.Name, mi);
					}
					
				}
			}
		}

		public MethodInfo GetMethod(string typeName)
		{
			// Plain functoids are looked up before aggregates.
			if (methods.Contains(typeName))
			{
				return methods[typeName] as MethodInfo;
			}
			if (aggregates.Contains(typeName))
			{
				return aggregates[typeName] as MethodInfo;
			}

			return null;
		}

		public bool IsAggregate(string typeName)
		{
			return aggregates.ContainsKey(typeName);
		}

		public ICollection GetMethods(bool returnAggregates)
		{
			return (returnAggregates ? aggregates.Keys : methods.Keys);
		}

		/// <summary>
		/// "Output" always comes first. Only parameters accepted by GP.IsFuncParamType follow, so
		/// an aggregate's state parameter is left out.
		/// </summary>
		public ArrayList GetParams(MethodInfo method)
		{
			ArrayList al = new ArrayList();
			al.Add("Output");
			ParameterInfo[] pis = method.GetParameters();
			foreach (ParameterInfo pi in pis)
			{
				if (GP.IsFuncParamType(pi.ParameterType))
				{
					al.Add(pi.Name);
				}
			}

			return al;
		}

		public Object Execute(MethodInfo method, params Object[] functoidParams)
		{
			// The target is null because only static methods are registered.
			return method.Invoke(null, functoidParams);
		}
	}

	[AttributeUsage(AttributeTargets.Parameter)]
	public class PAttribute : Attribute
	{
		public readonly string GroupName;
		public readonly int ParamCode;

		public PAttribute(int paramCode, string groupName)
		{
			this.ParamCode = paramCode;
			this.GroupName = groupName;
		}
		
		/// <summary>
		/// Defaults the group name to "Default".
		/// </summary>
		public PAttribute(int paramCode)
			:this(paramCode,"Default")
		{
		}
	}
}
