/*
 * Lists 35 object type categories for rows of a dependency viewer object filter, mostly plural
 * names, ending with external references and unknown objects.
 */
using SelsaRen.Common.Dependency;

namespace SelsaRen.Clean.Controls.DepViewer
{
	public enum DepViewerObjectFilterRowObjectType
	{
		/// <summary>
		/// No member has an explicit value, so each value is its position, from zero to 34.
		/// </summary>
		DataTypes,
		Defaults,
		FulltextCatalogs,
		Functions,
		Procedures,
		Roles,
		Rules,
		Tables,
		Triggers,
		Users,
		Views,
		Assemblies,
		AsymmetricKeys,
		Certificates,
		Contracts,
		DDLTriggers,
		EventNotifications,
		ExternalFileFormats,
		ExternalDataSources,
		FulltextStoplist,
		MessageType,
		PartitionFunction,
		PartitionScheme,
		Queues,
		RemoteServiceBindings,
		Routes,
		Schemas,
		Services,
		SearchPropertyLists,
		Sequences,
		SymmetricKeys,
		Synonyms,
		XMLSchemaCollections,
		ExternalReferences,
		UnknownObjects
	}
}
