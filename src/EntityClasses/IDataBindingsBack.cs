namespace LORBEFEN.EntityClasses
{
	/// <summary>
	/// Exposes the contract for DataBindings
	/// </summary>
	public interface IDataBindingsBack
	{
		/// <summary>
		/// Controls are reached by index or by type.
		/// </summary>
		void AddBoundControl(object control);
		object GetBoundControl(int index);
		object GetBoundControl(System.Type type);
	}
}
