using System;

namespace LORBEFEN.EntityClasses 
{
	// __LLBLGENPRO_USER_CODE_REGION_START AdditionalInterfaces
	// __LLBLGENPRO_USER_CODE_REGION_END
	/// <summary>
	/// Entity class which represents the entity 'SourceRelation'.<br/><br/>
	/// </summary>
	[Serializable]
	public class SourceRelationEntity : SourceRelationEntityBase, IComparable 
	{
		public string Prop;

		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END

		/// <summary>Initializes a new instance of the <see cref="SourceRelationEntity"/> class.</summary>
		public SourceRelationEntity():base(new LORBEFEN.FactoryClasses.PropertyDescriptorFactory(), new LORBEFEN.FactoryClasses.SourceRelationEntityFactory())
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DefaultConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="SourceRelationEntity"/> class.</summary>
		/// <param name="rowID">PK value for SourceRelation which data should be fetched into this SourceRelation object</param>
		public SourceRelationEntity(System.Int32 rowID):base(rowID)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RowIDConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="SourceRelationEntity"/> class.</summary>
		/// <param name="rowID">PK value for SourceRelation which data should be fetched into this SourceRelation object</param>
		/// <param name="validator">The custom validator object for this SourceRelationEntity</param>
		public SourceRelationEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.SourceRelationValidator validator):base(rowID, validator)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RowIDWithValidatorConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="SourceRelationEntity"/> class.</summary>
		/// <param name="rowID">PK value for SourceRelation which data should be fetched into this SourceRelation object</param>
		/// <param name="validator">The custom validator object for this SourceRelationEntity</param>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use for the properties object in this instance</param>
		/// <param name="entityFactoryToUse">The entity factory instance needed in NotifyEntityCreated() to catch possible exception from missing EntityFactory instance.</param>
		public SourceRelationEntity(System.Int32 rowID, LORBEFEN.ValidatorClasses.SourceRelationValidator validator, SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):base(rowID, validator, propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START RowIDChainedConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}

		/// <summary>Initializes a new instance of the <see cref="SourceRelationEntity"/> class.</summary>
		/// <param name="propertyDescriptorFactoryToUse">PropertyDescriptorFactory to use for the properties object in this instance</param>
		/// <param name="entityFactoryToUse">The entity factory instance needed in NotifyEntityCreated() to catch possible exception from missing EntityFactory instance.</param>
		public SourceRelationEntity(SD.LLBLGen.Pro.ORMSupportClasses.IPropertyDescriptorFactory propertyDescriptorFactoryToUse, SD.LLBLGen.Pro.ORMSupportClasses.IEntityFactory entityFactoryToUse):base(propertyDescriptorFactoryToUse, entityFactoryToUse)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START PdfEfConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		/// <summary>Private CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		private SourceRelationEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
			// __LLBLGENPRO_USER_CODE_REGION_START DeserializationConstructor
			// __LLBLGENPRO_USER_CODE_REGION_END
		}
		// __LLBLGENPRO_USER_CODE_REGION_START SpecialCode
		// __LLBLGENPRO_USER_CODE_REGION_END

		// __LLBLGENPRO_USER_CODE_REGION_START CustomDAOMethods
		// __LLBLGENPRO_USER_CODE_REGION_END
	    public string ParentName { get { return this.Parent.Name; } }
        public string ChildName { get { return this.Child.Name; } }

        /// <summary>
        /// Bit 0 of Flags. The setter writes Flags only when the bit actually changes, so setting
        /// the current value leaves Flags untouched and the other bits are never affected.
        /// </summary>
        public bool AutoUpd 
        {
            set
            {
                if(value && ((this.Flags & SetAutoUpdFlag) == 0))
                    this.Flags |= SetAutoUpdFlag;
                else if(!value && ((this.Flags & SetAutoUpdFlag) != 0))
                    this.Flags &= (ClearAutoUpdFlag);
            }
            get
            {
                return ((this.Flags & SetAutoUpdFlag) != 0);
            }
        }

        /// <summary>
        /// Bit masks share the single Flags value with ExportOnly; each property must keep to its
        /// own bit.
        /// </summary>
        private const byte SetAutoUpdFlag = (1 << 0);
        /// <summary>
        /// ~(1 &lt;&lt; 0) is the int -2; unchecked is needed for the constant cast to byte, which
        /// yields 0xFE and clears only bit 0.
        /// </summary>
        private const byte ClearAutoUpdFlag = unchecked((byte)~(1 << 0));

        /// <summary>
        /// Bit 1 of Flags, handled the same way as AutoUpd.
        /// </summary>
        public bool ExportOnly 
        {
            set
            {
                if(value && ((this.Flags & SetExportOnlyFlag) == 0))
                    this.Flags |= SetExportOnlyFlag;
                else if(!value && ((this.Flags & SetExportOnlyFlag) != 0))
                    this.Flags &= (ClearExportOnlyFlag);
            }
            get
            {
                return ((this.Flags & SetExportOnlyFlag) != 0);
            }
        }

        private const byte SetExportOnlyFlag = (1 << 1);
        /// <summary>
        /// Gives 0xFD, clearing only bit 1.
        /// </summary>
        private const byte ClearExportOnlyFlag = unchecked((byte)~(1 << 1));

        /// <summary>
        /// Builds one join condition, with A as the left source alias and B as the right. Names are
        /// wrapped in brackets but not otherwise escaped.
        /// </summary>
        public string OperatorString(string leftParam, string rightParam)
        {
            string strMaxLen = "MAX";
        	try
            {
				// The text operators cast both sides to nvarchar(MAX) so columns of different
				// types can be compared; the comparison is then textual, so "10" < "9".
				switch ((OperatorNames)Operator)
				{
					case OperatorNames.Equals:
						return string.Format("CAST(A.[{0}] AS nvarchar({2})) = CAST(B.[{1}] AS nvarchar({2}))", leftParam, rightParam, strMaxLen);
					case OperatorNames.Like:
						return string.Format("CAST(A.[{0}] AS nvarchar({2})) LIKE CAST(B.[{1}] AS nvarchar({2}))", leftParam, rightParam, strMaxLen);
					case OperatorNames.NotEqualTo:
						return string.Format("CAST(A.[{0}] AS nvarchar({2})) <> CAST(B.[{1}] AS nvarchar({2}))", leftParam, rightParam, strMaxLen);
					case OperatorNames.GreaterThan:
						return string.Format("CAST(A.[{0}] AS nvarchar({2})) > CAST(B.[{1}] AS nvarchar({2}))", leftParam, rightParam, strMaxLen);
					case OperatorNames.LessThan:
						return string.Format("CAST(A.[{0}] AS nvarchar({2})) < CAST(B.[{1}] AS nvarchar({2}))", leftParam, rightParam, strMaxLen);
					case OperatorNames.GreaterThanOrEqualTo:
						return string.Format("CAST(A.[{0}] AS nvarchar({2})) >= CAST(B.[{1}] AS nvarchar({2}))", leftParam, rightParam, strMaxLen);
					case OperatorNames.LessThanOrEqualTo:
						return string.Format("CAST(A.[{0}] AS nvarchar({2})) <= CAST(B.[{1}] AS nvarchar({2}))", leftParam, rightParam, strMaxLen);

					// The numeric variants cast to float, so 10 > 9 holds as expected. A value
					// that cannot be converted makes the query fail at run time.
					case OperatorNames.GreaterThanNumeric:
						return string.Format("CAST(A.[{0}] AS float) > CAST(B.[{1}] AS float)", leftParam, rightParam);
					case OperatorNames.LessThanNumeric:
						return string.Format("CAST(A.[{0}] AS float) < CAST(B.[{1}] AS float)", leftParam, rightParam);
					case OperatorNames.GreaterThanOrEquealToNumeric:
						return string.Format("CAST(A.[{0}] AS float) >= CAST(B.[{1}] AS float)", leftParam, rightParam);
					case OperatorNames.LessThanOrEqualToNumeric:
						return string.Format("CAST(A.[{0}] AS float) <= CAST(B.[{1}] AS float)", leftParam, rightParam);

                    // IsSubnetOf is MatchesSubnet with the two arguments swapped.
                    case OperatorNames.IsSubnetOf:
                        return string.Format("dbo.fn_MatchSubnet(CAST(B.[{1}] AS bigint), CAST(A.[{0}] AS bigint) )=1", leftParam, rightParam);
                    case OperatorNames.MatchesSubnet:
                        return string.Format("dbo.fn_MatchSubnet(CAST(A.[{0}] AS bigint), CAST(B.[{1}] AS bigint) )=1", leftParam, rightParam);

				    // True when every bit set in A is also set in B; for example, A = 5 (101) and
				    // B = 7 (111) gives 5 & 7 = 5, which matches. IsMaskOf is the mirror check.
				    case OperatorNames.MatchesMask:
				        return string.Format("(CAST(A.[{0}] AS bigint) & CAST(B.[{1}] AS bigint)) = CAST(A.[{0}] AS bigint)", leftParam, rightParam);
				    case OperatorNames.IsMaskOf:
				        return string.Format("(CAST(B.[{1}] AS bigint) & CAST(A.[{0}] AS bigint)) = CAST(B.[{1}] AS bigint)", leftParam, rightParam);

					// An operator value outside the listed cases falls back to text equality.
					default:
						return string.Format("CAST(A.[{0}] AS nvarchar({2})) = CAST(B.[{1}] AS nvarchar({2}))", leftParam, rightParam, strMaxLen);
				}
			}
			catch
			{
                // If building the condition throws, a bare equality without casts is returned
                // instead.
                return string.Format("A.[{0}] = B.[{1}]",leftParam, rightParam);
			}
        }

        public string OperatorName 
        {
            get { return OperatorNaming.Name( (OperatorNames)Operator); }
        }

        /// <summary>
        /// Orders by Prio ascending; obj must be a SourceRelationEntity, otherwise the cast throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            return Prio - ((SourceRelationEntity)obj).Prio;
        }
	}
}
