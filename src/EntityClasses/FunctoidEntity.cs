using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using SD.LLBLGen.Pro.ORMSupportClasses;
using LORBEFEN;
using LORBEFEN.Core;
using LORBEFEN.Datasource;
using LORBEFEN.CodeLibrary;
using LORBEFEN.Processing;
using LORBEFEN.EntityClasses;
using LORBEFEN.CollectionClasses;

namespace LORBEFEN.EntityClasses
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalNamespaces
	// __LLBLGENPRO_USER_CODE_REGION_END

	/// <summary>Entity class which represents the entity 'Functoid'.<br/><br/></summary>
	[Serializable]
	public class FunctoidEntity : FunctoidEntityBase, IElementBase
		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
		// __LLBLGENPRO_USER_CODE_REGION_END
	{
		/// <summary>Parameter values cache. For design and runtime processing</summary>
		private System.Collections.Generic.Dictionary<int, IFunctoidParamValue> ParamValues;

		/// <summary>Initializes a new instance of the <see cref="FunctoidEntity"/> class.</summary>
		/// <remarks>Uses the lifetime scope instance of </remarks>
		public FunctoidEntity()
			: base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.FunctoidEntityFactory())
		{
			// __LLBLGENPRO_USER_CODE_REGION_START OtherCtor1
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="FunctoidEntity"/> class.</summary>
		/// <param name="rowID">PK value for Functoid which data should be fetched into this Functoid object</param>
		/// <remarks>Uses the lifetime scope instance of </remarks>
		public FunctoidEntity(System.Int32 rowID)
			: base(rowID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START OtherCtor2
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="FunctoidEntity"/> class.</summary>
		/// <param name="rowID">PK value for Functoid which data should be fetched into this Functoid object</param>
		/// <param name="validator">The custom validator object for this FunctoidEntity</param>
		/// <remarks>Uses the lifetime scope instance of </remarks>
		public FunctoidEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.FunctoidValidator validator)
			: base(rowID, validator)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START OtherCtor3
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		
		/// <summary>Initializes a new instance of the <see cref="FunctoidEntity"/> class.</summary>
		/// <param name="rowID">PK value for Functoid which data should be fetched into this Functoid object</param>
		/// <param name="validator">The custom validator object for this FunctoidEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <remarks>Uses the lifetime scope instance of </remarks>
		public FunctoidEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.FunctoidValidator validator, IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse) : 
				base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

		/// <summary>Initializes a new instance of the <see cref="FunctoidEntity"/> class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">The property descriptor factory to use.</param>
		/// <param name="entityFactoryToUse">The entity factory to use.</param>
		/// <remarks>Uses the lifetime scope instance of </remarks>
		public FunctoidEntity(IPropertyDescriptorFactory propertyDescriptorFactoryToUse, IEntityFactory entityFactoryToUse)
			: base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
		}

				/// <summary>Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private FunctoidEntity(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		// __LLBLGENPRO_USER_CODE_REGION_START C

		public int ParamValuesCount
		{
			// Parameter values load lazily on first use and again after InvalidateValues.
			get
			{
				if (ParamValues == null) LoadParamValues ();
				return ParamValues.Count;
			}
		}
		private int _maxParam;
		public int MaxParam 
		{
			get 
			{
				if (ParamValues == null) LoadParamValues ();
				return _maxParam;
			}
		}
		/// <summary>
		/// Literal, source item and functoid values share one key space; two values with the same
		/// ParamCode make Add throw. MaxParam is the highest code seen, or 0 when there are none.
		/// </summary>
		public void LoadParamValues ()
		{
			ParamValues = new Dictionary<int, IFunctoidParamValue>();
			_maxParam = 0;
			foreach (ParamValueLiteralEntity p in this.ParamValueLiteral) 
				ProcessParamValue (p);
			foreach (ParamValueSourceItemEntity p in this.ParamValueSourceItem) 
				ProcessParamValue (p);
			foreach (ParamValueFunctoidEntity p in this.ParamValueFunctoids) 
				ProcessParamValue (p);
		}
		
		private void ProcessParamValue (IFunctoidParamValue fpv)
		{
			ParamValues.Add (fpv.ParamCode, fpv);
			if (fpv.ParamCode > _maxParam)
				_maxParam = fpv.ParamCode;
		}

		/// <summary>
		/// A code with no stored value gives null, not an exception.
		/// </summary>
		public object ParamValue (int paramCode, DataRow row)
		{
			if (ParamValues == null) LoadParamValues ();
			IFunctoidParamValue pv;
			ParamValues.TryGetValue (paramCode, out pv);
			if (pv != null) 
				return pv.GetValue (row);
			return null;
		}

		/// <summary>
		/// The enum is turned into its numeric value, so the enum members must equal the parameter
		/// codes.
		/// </summary>
		public object ParamValue (Enum enumVal, DataRow row)
		{
			return ParamValue (Convert.ToInt32 (enumVal), row);
		}

		public object ParamSysValue (int paramCode, DataRow row)
		{
			if (ParamValues == null) LoadParamValues ();
			IFunctoidParamValue pv;
			ParamValues.TryGetValue (paramCode, out pv);
			if (pv != null) 
				return pv.GetSysValue (row);
			return null;
		}

		public object ParamSysValue (Enum enumVal, DataRow row)
		{
			return ParamSysValue (Convert.ToInt32 (enumVal), row);
		}

		/// <summary>
		/// Drops the cache so the next read rebuilds it from the current entity collections.
		/// </summary>
		public void InvalidateValues()
		{
			ParamValues = null;
		}
		private bool? isParams;
		public string ParamName;
		/// <summary>
		/// True when the last parameter of the functoid's method is a string array, meaning it can
		/// take a growing parameter list. The result is worked out once and kept.
		/// </summary>
		private bool IsParams 
		{
			get 
			{
				if (!isParams.HasValue) 
				{
					ParameterInfo[] parameterInfos = FunctoidFactory.FF.GetMethod(ClassName).GetParameters();
					isParams = parameterInfos.Length > 0 && parameterInfos [parameterInfos.Length - 1].ParameterType == typeof (string[]);
				}
				return isParams.Value;
			}
		}
		#region IElementBase Members
		int IElementBase.Height
		{
			get { return base.Height; }
			set 
			{
				// Until ItemHeight is set the height is stored as given, with no change to the
				// parameters.
				if (ItemHeight == 0) 
				{
					base.Height = value; 
					return;
				}
				if (!IsParams) return;
				// Rounds the new height down to whole items and adds a third of an item of slack.
				// With ItemHeight 30, Height 90 and value 125: (120 - 90 + 10) / 30 = 1 parameter
				// added.
				int deltaCount = (value / ItemHeight * ItemHeight - Height + ItemHeight / 3) / ItemHeight;
				if (deltaCount == 0) return;
				FPP.SuspendLayout ();
				for (int j = 0; j < deltaCount; j ++)
				{
					// Each new parameter copies the name and group of the last one and takes the
					// next code, so the list needs at least one parameter already.
					FunctoidParam param = FunctoidParams [FunctoidParams.Count - 1];
					FunctoidParam nn = new FunctoidParam ();
					nn.ParamCode = param.ParamCode + 1;
					nn.Functoid = this;
					nn.Name = param.Name;
					nn.GroupName = param.GroupName;
					FunctoidParams.Add (nn);
					FPP.UpdateControl (this, ParamInitControlAction.Add);
				}
				if (deltaCount < 0) 
				{
					int c = 0;
					// Shrinking stops at one parameter, at a parameter whose name differs from the
					// one before it, or at a connected parameter, so only the repeated tail is
					// removed.
					for (int j = 0; j > deltaCount; j --)
					{
						if (FunctoidParams.Count == 1) break;
						FunctoidParam param = FunctoidParams [FunctoidParams.Count - 1];
						if (FunctoidParams [FunctoidParams.Count - 2].Name != param.Name || FPP.IsConnected (param)) break;
						FunctoidParams.RemoveAt (FunctoidParams.Count - 1);
						c = j - 1;
						FPP.UpdateControl (this, ParamInitControlAction.Remove);
					}
					// Height then changes only by the parameters actually removed, so it matches
					// the list.
					deltaCount = c;
				}
				FPP.ResumeLayout (false);
				base.Height += deltaCount * ItemHeight;
			}
		}
		public List<FunctoidParam> FunctoidParams = new List<FunctoidParam>();
		public IFunctoidParamProvider FPP;
		public int ItemHeight;
		public int BaseHeight;
	#endregion

		// __LLBLGENPRO_USER_CODE_REGION_END

	}
}
