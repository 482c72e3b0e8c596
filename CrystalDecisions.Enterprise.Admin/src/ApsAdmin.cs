/*
 * Wraps a COM server-administration object and exposes its read-only figures: job counts, license
 * counts, connected and existing user counts, database names and build strings. ApsAdmin holds a
 * single ISInfoAdmin reference. It gets that reference either from an existing ServerAdmin's
 * Interface, through the constructor or the explicit cast, or directly through the internal
 * constructor. Every wrapper getter forwards straight to that reference, so each read is a fresh
 * call across COM and nothing is cached. ApsAdminClass is the imported coclass and ISInfoAdmin the
 * dual interface, and their getters share DispIds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace CrystalDecisions.Enterprise.Admin
{
	public partial class ApsAdmin : System.MarshalByRefObject, System.IDisposable
	{
		/// <summary>
		/// The wrapper's only state; every property dereferences it, so getters must not be called
		/// after Dispose has set it to null, or they throw NullReferenceException.
		/// </summary>
		private ISInfoAdmin m_Impl;

		/// <summary>
		/// Hands internal callers the same reference the wrapper owns, not a copy, so it becomes
		/// unusable once Dispose has released it.
		/// </summary>
		internal ISInfoAdmin Interface
		{
			get
			{
				return m_Impl;
			}
		}
		/// <summary>
		/// A null existingObject throws NullReferenceException, and an Interface that does not
		/// implement ISInfoAdmin makes the cast throw InvalidCastException. A reference cast does
		/// not copy, so both objects then share one underlying object, and disposing this wrapper
		/// releases the object the ServerAdmin also refers to.
		/// </summary>
		public ApsAdmin(CrystalDecisions.Enterprise.Desktop.ServerAdmin existingObject)
		{
			m_Impl = (ISInfoAdmin)existingObject.Interface;
		}

		/// <summary>
		/// Lets callers write (ApsAdmin)serverAdmin. It builds a new wrapper on every conversion,
		/// so two casts give two wrappers over the same object, each of which will release it on
		/// Dispose.
		/// </summary>
		public static explicit operator ApsAdmin(CrystalDecisions.Enterprise.Desktop.ServerAdmin existingObject)
		{
			return new ApsAdmin(existingObject);
		}
		/// <summary>
		/// Takes ownership of impl as given, with no null check; a null impl yields a wrapper whose
		/// getters throw.
		/// </summary>
		internal ApsAdmin(ISInfoAdmin impl)
		{
			m_Impl = impl;
		}
		/// <summary>
		/// Marshal.ReleaseComObject decrements the runtime-callable wrapper's reference count and
		/// throws ArgumentException if m_Impl is not a COM object. Setting the field to null
		/// afterwards makes a second Dispose call do nothing.
		/// </summary>
		public void Dispose()
		{
			if (m_Impl != null) 
			{
				Marshal.ReleaseComObject(m_Impl);
				m_Impl = null;
			}
		}
		/// <summary>
		/// Each read fetches the enumerator from the server again and wraps it in a new Strings, so
		/// callers iterating several times can keep one result instead of repeating the call.
		/// </summary>
		public Strings ClusterMembers
		{
			get
			{
				return new Strings(m_Impl.ClusterMembers);
			}
		} 

		/// <summary>
		/// This and the following count getters pass the int through unchanged, with no range or
		/// sign checks.
		/// </summary>
		public int FailedJobs
		{
			get
			{
				return m_Impl.FailedJobs;
			}
		} 

		public int PendingJobs
		{
			get
			{
				return m_Impl.PendingJobs;
			}
		} 

		public int RunningJobs
		{
			get
			{
				return m_Impl.RunningJobs;
			}
		} 

		public int SuccessJobs
		{
			get
			{
				return m_Impl.SuccessJobs;
			}
		} 

		public int WaitingJobs
		{
			get
			{
				return m_Impl.WaitingJobs;
			}
		} 

		public int LicensesConcurrent
		{
			get
			{
				return m_Impl.LicensesConcurrent;
			}
		} 

		public int LicensesDesigners
		{
			get
			{
				return m_Impl.LicensesDesigners;
			}
		} 

		public int LicensesNamedUsers
		{
			get
			{
				return m_Impl.LicensesNamedUsers;
			}
		} 

		public int LicensesProcessors
		{
			get
			{
				return m_Impl.LicensesProcessors;
			}
		} 

		/// <summary>
		/// This and the following string getters receive a BSTR; a null BSTR marshals to a null
		/// string, so callers should not assume a non-null value.
		/// </summary>
		public string APSBuildDate
		{
			get
			{
				return m_Impl.APSBuildDate;
			}
		} 

		public string APSDatabaseName
		{
			get
			{
				return m_Impl.APSDatabaseName;
			}
		} 

		public string APSDatabaseServerName
		{
			get
			{
				return m_Impl.APSDatabaseServerName;
			}
		} 

		public string APSDatabaseUserName
		{
			get
			{
				return m_Impl.APSDatabaseUserName;
			}
		} 

		public string APSDataSourceName
		{
			get
			{
				return m_Impl.APSDataSourceName;
			}
		} 

		public string APSPrivateBuildNumber
		{
			get
			{
				return m_Impl.APSPrivateBuildNumber;
			}
		} 

		public string APSProductVersion
		{
			get
			{
				return m_Impl.APSProductVersion;
			}
		} 

		public string APSResourceVersion
		{
			get
			{
				return m_Impl.APSResourceVersion;
			}
		} 

		public int UserConnectedConcurrent
		{
			get
			{
				return m_Impl.UserConnectedConcurrent;
			}
		} 

		public int UserConnectedNamedUsers
		{
			get
			{
				return m_Impl.UserConnectedNamedUsers;
			}
		} 

		public int UserExistingConcurrent
		{
			get
			{
				return m_Impl.UserExistingConcurrent;
			}
		} 

		public int UserExistingNamedUsers
		{
			get
			{
				return m_Impl.UserExistingNamedUsers;
			}
		} 

		public int UserTokenConnections
		{
			get
			{
				return m_Impl.UserTokenConnections;
			}
		}		
}

/// <summary>
/// The Guid here is the class identifier, and FCanCreate marks the class as creatable, so
/// constructing it creates the COM object. With ClassInterfaceType.None, callers reach it only
/// through the interfaces it lists.
/// </summary>
[ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("6AD70550-4157-4E51-A782-6886172C0253")]
	internal class ApsAdminClass : ISInfoAdmin, ApsAdminCoclass
{
	
	
	/// <summary>
	/// The getters are extern with InternalCall, so the runtime routes each call to the COM object.
	/// Their DispIds must match the ones declared on ISInfoAdmin for the same property.
	/// </summary>
	public virtual extern ISStringEnum ClusterMembers
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(121)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}
	public virtual extern int FailedJobs
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(122)]
		get;
	}
	public virtual extern int PendingJobs
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(123)]
		get;
	}
	public virtual extern int RunningJobs
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(124)]
		get;
	}
	public virtual extern int SuccessJobs
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(125)]
		get;
	}
	public virtual extern int WaitingJobs
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(126)]
		get;
	}
	public virtual extern int LicensesConcurrent
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(127)]
		get;
	}
	public virtual extern int LicensesDesigners
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(128)]
		get;
	}
	public virtual extern int LicensesNamedUsers
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(129)]
		get;
	}
	public virtual extern int LicensesProcessors
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(130)]
		get;
	}
	/// <summary>
	/// The BStr return marshalling must match the interface declaration, or the string is read with
	/// the wrong layout.
	/// </summary>
	public virtual extern string APSBuildDate
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(133)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}
	public virtual extern string APSDatabaseName
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(134)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}
	public virtual extern string APSDatabaseServerName
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(135)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}
	public virtual extern string APSDatabaseUserName
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(136)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}
	public virtual extern string APSDataSourceName
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(137)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}
	public virtual extern string APSPrivateBuildNumber
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(138)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}
	public virtual extern string APSProductVersion
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(139)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}
	public virtual extern string APSResourceVersion
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(140)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	}
	public virtual extern int UserConnectedConcurrent
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(141)]
		get;
	}
	public virtual extern int UserConnectedNamedUsers
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(142)]
		get;
	}
	public virtual extern int UserExistingConcurrent
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(143)]
		get;
	}
	public virtual extern int UserExistingNamedUsers
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(144)]
		get;
	}
	/// <summary>
	/// Each property added to ISInfoAdmin also needs an extern getter here with the same DispId and
	/// marshalling.
	/// </summary>
	public virtual extern int UserTokenConnections
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(145)]
		get;
	}
}

/// <summary>
/// The Guid is the interface identifier, used when the runtime queries the object for this
/// interface. FDual means the members are reachable both through the vtable and through IDispatch.
/// For an imported interface, declaration order fixes the vtable slots, so members must not be
/// reordered or inserted in the middle.
/// </summary>
[ComImport, Guid("004FAD61-EBCB-11D2-B332-00A0C9B04E87"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	internal interface ISInfoAdmin
{
	
	
	/// <summary>
	/// Returns an interface pointer rather than a value, which ApsAdmin wraps in Strings.
	/// </summary>
	[DispId(121)]
	ISStringEnum ClusterMembers
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(121)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	} 

	[DispId(122)]
	int FailedJobs
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(122)]
		get;
	} 

	[DispId(123)]
	int PendingJobs
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(123)]
		get;
	} 

	[DispId(124)]
	int RunningJobs
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(124)]
		get;
	} 

	[DispId(125)]
	int SuccessJobs
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(125)]
		get;
	} 

	[DispId(126)]
	int WaitingJobs
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(126)]
		get;
	} 

	[DispId(127)]
	int LicensesConcurrent
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(127)]
		get;
	} 

	[DispId(128)]
	int LicensesDesigners
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(128)]
		get;
	} 

	[DispId(129)]
	int LicensesNamedUsers
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(129)]
		get;
	} 

	[DispId(130)]
	int LicensesProcessors
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(130)]
		get;
	} 

	/// <summary>
	/// The DispIds jump from 130 to 133 here; late-bound callers address members by these exact
	/// numbers, so they must not be renumbered.
	/// </summary>
	[DispId(133)]
	string APSBuildDate
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(133)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	} 

	[DispId(134)]
	string APSDatabaseName
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(134)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	} 

	[DispId(135)]
	string APSDatabaseServerName
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(135)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	} 

	[DispId(136)]
	string APSDatabaseUserName
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(136)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	} 

	[DispId(137)]
	string APSDataSourceName
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(137)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	} 

	[DispId(138)]
	string APSPrivateBuildNumber
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(138)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	} 

	[DispId(139)]
	string APSProductVersion
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(139)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	} 

	[DispId(140)]
	string APSResourceVersion
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(140)]
		[return: MarshalAs(UnmanagedType.BStr)]
		get;
	} 

	[DispId(141)]
	int UserConnectedConcurrent
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(141)]
		get;
	} 

	[DispId(142)]
	int UserConnectedNamedUsers
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(142)]
		get;
	} 

	[DispId(143)]
	int UserExistingConcurrent
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(143)]
		get;
	} 

	[DispId(144)]
	int UserExistingNamedUsers
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(144)]
		get;
	} 

	/// <summary>
	/// Last vtable slot; new members belong after it, so the slot positions of the earlier members
	/// stay unchanged.
	/// </summary>
	[DispId(145)]
	int UserTokenConnections
	{
		[MethodImpl(MethodImplOptions.InternalCall), DispId(145)]
		get;
	} 
}
}
