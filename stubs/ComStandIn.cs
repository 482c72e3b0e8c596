// Stand-in for the report server's COM objects, which need a COM runtime that this machine does
// not have. Its transparent proxy can be cast to any interface: a property read returns the value
// kept under the property's name (starting values come from the creator), a write keeps the new
// value, and a list kept under a name is handed out, when read as an interface, as a collection
// that answers Count and GetEnumerator.
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Stubs
{
	public class ComStandIn : RealProxy, IRemotingTypeInfo
	{
		private Hashtable m_Values;
		private ICollection m_Items;

		public ComStandIn(IDictionary values) : base(typeof(MarshalByRefObject))
		{
			m_Values = new Hashtable(values);
		}

		private ComStandIn(ICollection items) : this(new Hashtable())
		{
			m_Items = items;
			m_Values["Count"] = items.Count;
		}

		/// <summary>
		/// The object a wrapper is handed, as if the server had created it.
		/// </summary>
		public static object Create(IDictionary values)
		{
			return new ComStandIn(values).GetTransparentProxy();
		}

		public string TypeName
		{
			get { return GetType().FullName; }
			set { }
		}

		public bool CanCastTo(Type fromType, object o)
		{
			return fromType.IsInterface;
		}

		public override IMessage Invoke(IMessage msg)
		{
			IMethodCallMessage call = (IMethodCallMessage)msg;
			Type returnType = ((MethodInfo)call.MethodBase).ReturnType;
			object ret = null;
			if (call.MethodName == "GetEnumerator")
			{
				ret = m_Items.GetEnumerator();
			}
			else if (call.MethodName.StartsWith("set_"))
			{
				m_Values[call.MethodName.Substring(4)] = call.Args[0];
			}
			else if (call.MethodName.StartsWith("get_"))
			{
				ret = m_Values[call.MethodName.Substring(4)];
				if (ret is ICollection && returnType.IsInterface && !returnType.IsInstanceOfType(ret))
				{
					ret = new ComStandIn((ICollection)ret).GetTransparentProxy();
				}
			}
			if (ret == null && returnType.IsValueType && returnType != typeof(void))
			{
				ret = Activator.CreateInstance(returnType);
			}
			return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
		}
	}
}
