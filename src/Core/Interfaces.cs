using System.Collections;
using System.Collections.Generic;
using LORBEFEN.CodeLibrary;
using LORBEFEN.EntityClasses;

namespace LORBEFEN.Core
{
	#region General

	/// <summary>
	/// Bepaalt het recordtype op basis van een waarde die in de TARGET
	/// wordt geplaatst (werkt alleen bij direct opslag)
	/// </summary>
	public interface IAudit
	{
		/// <summary>
		/// Set when processing the record fails.
		/// </summary>
		bool FailedInd { get; set; }
	}
	/// <summary>
	/// Interface alleen Plugins met deze interface kunnen gebruik
	/// maken van de dictionary FailList die heeft als key het rowid 
	/// van de source en als value de een string met een foutmelding 
	/// </summary>
	public interface IAuditFailList
	{
		/// <summary>
		/// Keys are source row IDs and values are the error message for that row.
		/// </summary>
		Dictionary<int, string> FailList{get;set;}
	}
	/// <summary>
	/// Plugin kan plugin wordt toegevoegd aan execution graph.
	/// </summary>
	public interface ICodePlugin : IPlugin
	{
		void Execute();
	}
	/// <summary>
	/// Interface die gebruikt wordt door plugins die afgeleid worden van 
	/// de abstract creator classe
	/// </summary>
	public interface ICreator
	{
		/// <summary>
		/// Met deze methode wordt de plugin aangemaakt
		/// </summary>
		/// <returns></returns>
		IPlugin CreatePlugin();
		/// <summary>
		/// Met deze methode wordt de class informatie geretourneerd
		/// </summary>
		/// <returns></returns>
		System.Type PluginType();
		/// <summary>
		/// Met deze methode levert de plugin alle outputs om aan
		/// software bekend te maken dat dit plugin legaal is
		/// </summary>
		/// <returns></returns> 
		ArrayList Outputs();
		/// <summary>
		/// Deze methode retourneert of deze plugin(outputs) legaal gebruikt mogen worden
		/// </summary>
		/// <returns></returns>
		bool IsLicensed();
	}
	/// <summary>
	/// Interface die gebruikt wordt om overeenkomstige eigenschappen aan 
	/// te sluiten bij het framework
	/// </summary>
	public interface IElementBase
	{
		/// <summary>
		/// Matches the RowID, ClassName, Name, layout and Description fields of TaskFieldIndex and
		/// FunctoidFieldIndex.
		/// </summary>
		int RowID { get; set; }
		string ClassName { get; set; }
		string Name { get; set; }
		int Left { get; set; }
		int Top { get; set; }
		int Width { get; set; }
		int Height { get; set; }
		string Description { get; set; }
	}
	/// <summary>
	/// Interface die toegevoegd wordt voor afwijkende attribute behandeling
	/// </summary>
	public interface IFunctoidParamProvider
	{
		/// <summary>
		/// Lets a GUI rebuild, add or remove parameter controls.
		/// </summary>
		void UpdateControl(object sender, ParamInitControlAction action);
		bool IsConnected(LORBEFEN.CodeLibrary.FunctoidParam param);
		void SuspendLayout();
		void ResumeLayout(bool performLayout);
	}
	/// <summary>
	/// Interface die gebruikt wordt om plugins te richten op het toevogen van controls aan
	/// het framework
	/// </summary>
	public interface IGUIPlugin : IPlugin
	{
		/// <summary>
		/// De plugin kan zijn subform plaatsen op het juiste control.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="parentBottom">The parent bottom.</param>
		void Place(object parent, object parentBottom);
		/// <summary>
		/// bij verkrijgen van de toolbox, menu en toolbaritem
		/// </summary>
		/// <param name="toolboxItems">Het toolbox item.</param>
		/// <param name="toolbarItems">het toolbar item.</param>
		/// <param name="menuItems">Het menu item.</param>
		/// <returns></returns>
		bool GetLinks(out object toolboxItems, out object toolbarItems, out object menuItems);
		/// <summary>
		/// De plugin kan zijn toolboxItem and toolbarItem verwijderen
		/// de wrapper gebruikt de methode remove om de itemen te verwijderen
		/// </summary>
		/// <returns></returns>
		bool RemoveLinks();
		/// <summary>
		/// Geeft de task entity terug
		/// </summary>
		TaskEntity TaskObject { get; }
		/// <summary>
		/// Geeft de Naam terug van de task
		/// </summary>
		string TaskName { get; }
		/// <summary>
		/// Geeft het interface object terug van de task
		/// </summary>
		ITaskInstance TaskInstance { get; }
	}
	/// <summary>
	/// Interface die wordt gebruikt om plugins te richten op het toevogen van controls aan
	/// het framework (en structureel ook om de eigenschappen van het framework te kunnen benaderen)
	/// </summary>
	public interface IGUIRootPlugin : IGUIPlugin
	{
		/// <summary>
		/// Extends IGUIPlugin with Save, used by the root designer.
		/// </summary>
		void Save();
	}
	/// <summary>
	/// Bevat attributen om op te slaan (gebruikt voor DiagramEntity maar nog niet uitontwikkeld)
	/// </summary>
	public interface IPersistable
	{
		/// <summary>
		/// Has this object changed since loading.
		/// </summary>
		bool Changed();
		/// <summary>
		/// Save and Load return a success flag.
		/// </summary>
		bool Save();
		bool Load();
	}
	/// <summary>
	/// Algemene entry interface voor sync modules
	/// </summary>
	public interface IPlugin
	{
		/// <summary>
		/// Returns the concrete type of the plugin.
		/// </summary>
		System.Type PluginClassType();    
	}
	public interface ISaveEvents
	{
		/// <summary>
		/// Called around a save: BeforeSave first, then AfterSave.
		/// </summary>
		void BeforeSave();
		void AfterSave();
	}
	/// <summary>
	/// Opslaan van de instelling van een Grid zodat het
	/// na de volgende applicatie start weer kan worden
	/// ingelezen
	/// </summary>
	public interface ISaveGridLayout
	{
		/// <summary>
		/// if this is true, the save button is disabled on the atartup of the UI
		/// </summary>
		bool EnableButtonOnStartup{ get;}

		/// <summary>
		/// OnClick methode
		/// </summary>
		void GridSave_ItemClick(object sender, System.EventArgs e);
	}
	/// <summary>
	/// Wordt gebruikt bij het inladen van plugins op UCData van het framework
	/// dit door plugins die execution nodes bevatten
	/// </summary>
	public interface ISelectableConsumer
	{
        /// <summary>
        /// Called when the consumer is picked; the result object is returned to the caller.
        /// </summary>
        object PerformSelect(object sender);
	}
	/// <summary>
	/// Wordt gebruikt bij het inladen van  plugins op UCData
	/// </summary>
	public interface ISelectableProvider
	{
		/// <summary>
		/// Bevat object data
		/// </summary>
		object Data { get; set; }
		/// <summary>
		/// Bevat de caption welke wordt weergegeven
		/// </summary>
		string Caption { get; }
		/// <summary>
		/// Bevat de omschrijving voor object dat het np heel duidelijk wordt
		/// wat het object doet
		/// </summary>
		string Description { get; }
		/// <summary>
		/// elke plugin heeft een categorie nodig om duidelijk te maken in welke
		/// plugingroep deze hoort te tonen.
		/// </summary>
		string Category { get; }
		/// <summary>
		/// ImageResoureName identificeerd het icoontje behorende bij dit objectt
		/// </summary>
		string ImageResoureName { get; }
		/// <summary>
		/// a unique name to identify the plugin in settings
		/// </summary>
		string InternalName { get; }
		/// <summary>
		/// Opens the creation wizard for this provider inside the given parent.
		/// </summary>
		void StartWizard(object parent);

		/// <summary>
		/// als waar dan zal je het object op een andere manier toevoegen
		/// </summary>
		bool IsPluginAbstract { get; }
	}
	/// <summary>
	/// Links a task to the designer plugin that edits it.
	/// </summary>
	public interface ITaskInstance
	{
		IGUIPlugin Designer { get; set; }
	}
	/// <summary>
	/// Interface die wordt gebruikt om plugins te richten op het toevogen van controls aan
	/// het framework
	/// </summary>
	public interface ITaskOutputProvider
	{
		/// <summary>
		/// Same full-initialize, add or remove contract as IFunctoidParamProvider.UpdateControl.
		/// </summary>
		void InitControl(object sender, OutputTaskInitControlAction action);
	}
	#endregion    
}
