/*
 * Builds, once, a fixed read-only list of fifty-five names, taken in order from string table
 * entries 57 through 111.
 */
using System.Collections.Generic;
using App.Strings;

namespace Adapters
{
	public static class ConfigKeys
	{
		/// <summary>
		/// The list is filled when the type is first used. AsReadOnly wraps it, so any Add, Remove
		/// or indexer write throws NotSupportedException. Order follows the table index, and
		/// duplicate values are kept as they are.
		/// </summary>
		public static readonly IList<string> Names = new List<string>
		{
			StringTable.CachedString57(),
			StringTable.CachedString58(),
			StringTable.CachedString59(),
			StringTable.CachedString60(),
			StringTable.CachedString61(),
			StringTable.CachedString62(),
			StringTable.CachedString63(),
			StringTable.CachedString64(),
			StringTable.CachedString65(),
			StringTable.CachedString66(),
			StringTable.CachedString67(),
			StringTable.CachedString68(),
			StringTable.CachedString69(),
			StringTable.CachedString70(),
			StringTable.CachedString71(),
			StringTable.CachedString72(),
			StringTable.CachedString73(),
			StringTable.CachedString74(),
			StringTable.CachedString75(),
			StringTable.CachedString76(),
			StringTable.CachedString77(),
			StringTable.CachedString78(),
			StringTable.CachedString79(),
			StringTable.CachedString80(),
			StringTable.CachedString81(),
			StringTable.CachedString82(),
			StringTable.CachedString83(),
			StringTable.CachedString84(),
			StringTable.CachedString85(),
			StringTable.CachedString86(),
			StringTable.CachedString87(),
			StringTable.CachedString88(),
			StringTable.CachedString89(),
			StringTable.CachedString90(),
			StringTable.CachedString91(),
			StringTable.CachedString92(),
			StringTable.CachedString93(),
			StringTable.CachedString94(),
			StringTable.CachedString95(),
			StringTable.CachedString96(),
			StringTable.CachedString97(),
			StringTable.CachedString98(),
			StringTable.CachedString99(),
			StringTable.CachedString100(),
			StringTable.CachedString101(),
			StringTable.CachedString102(),
			StringTable.CachedString103(),
			StringTable.CachedString104(),
			StringTable.CachedString105(),
			StringTable.CachedString106(),
			StringTable.CachedString107(),
			StringTable.CachedString108(),
			StringTable.CachedString109(),
			StringTable.CachedString110(),
			StringTable.CachedString111()
		}.AsReadOnly();
    }
}
