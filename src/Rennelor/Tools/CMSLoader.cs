/*
 * Turns one JSON document into typed content in stages that share two dictionaries. The
 * constructor registers each CMSKey class of T's assembly, and Read creates every entry. Read then
 * fills marked members through Fill and Convert and validates each entry, and Load copies the
 * entries into T's properties. The loader lives only inside Load, so its dictionaries never
 * outlast one call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace Rennelor.Tools
{
	/// <summary>
	/// Reads content: a JSON object whose keys are CMSKey values, each mapping entry ids to entries.
	/// </summary>
	public class CMSLoader
	{
		/// <summary>
		/// DeclaredOnly lets Fill see each member once per class as it climbs the hierarchy;
		/// NonPublic is needed to find private base members such as AssetBundleDefinition's
		/// CacheVersion.
		/// </summary>
		const BindingFlags DeclaredMembers = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		readonly Dictionary< string, Type > typesByKey = new Dictionary< string, Type >();
		readonly Dictionary< Type, Dictionary< string, CMSDataGroup > > entriesByType = new Dictionary< Type, Dictionary< string, CMSDataGroup > >();


		/// <summary>
		/// Each dictionary property of T gets its section's entries by id, and each group property
		/// the one entry of its section.
		/// </summary>
		public static T Load< T >( string json ) where T : new()
		{
			var loader = new CMSLoader( typeof( T ).Assembly );
			loader.Read( JObject.Parse( json ) );

			var data = new T();
			foreach ( var property in typeof( T ).GetProperties() )
			{
				Type dictionaryType = property.PropertyType;
				// Climbs the bases to find Dictionary<,>. For example, JigsawPieceDefinitionData
				// reaches Dictionary<string, JigsawPieceDefinition> and is filled with
				// JigsawPieceDefinition entries; a type without such a base ends at null.
				while ( dictionaryType != null && !( dictionaryType.IsGenericType && dictionaryType.GetGenericTypeDefinition() == typeof( Dictionary<,> ) ) )
				{
					dictionaryType = dictionaryType.BaseType;
				}

				if ( dictionaryType != null )
				{
					var dictionary = (IDictionary) Activator.CreateInstance( property.PropertyType );
					foreach ( var entry in loader.entriesByType[ dictionaryType.GetGenericArguments()[ 1 ] ] )
					{
						dictionary.Add( entry.Key, entry.Value );
					}
					property.SetValue( data, dictionary );
				}
				else
				{
					// The property type must carry CMSKey, or the indexer throws
					// KeyNotFoundException; the result is one entry of that section, or null when
					// it is empty.
					property.SetValue( data, loader.entriesByType[ property.PropertyType ].Values.FirstOrDefault() );
				}
			}

			return data;
		}


		CMSLoader( Assembly assembly )
		{
			foreach ( var type in assembly.GetTypes() )
			{
				var key = type.GetCustomAttribute< CMSKeyAttribute >();
				if ( key != null )
				{
					// A key carried by two classes makes Add throw ArgumentException and stops the
					// load.
					typesByKey.Add( key.Key, type );
					entriesByType.Add( type, new Dictionary< string, CMSDataGroup >() );
				}
			}
		}


		/// <summary>
		/// Makes every entry before filling any, so a reference may point to any entry.
		/// </summary>
		void Read( JObject content )
		{
			foreach ( var section in content.Properties() )
			{
				if ( !typesByKey.ContainsKey( section.Name ) )
				{
					throw new FormatException( string.Format( "CMS: no class carries the key '{0}'", section.Name ) );
				}

				foreach ( var entry in ( (JObject) section.Value ).Properties() )
				{
					var group = (CMSDataGroup) Activator.CreateInstance( typesByKey[ section.Name ], true );
					group.Id = entry.Name;
					entriesByType[ typesByKey[ section.Name ] ].Add( entry.Name, group );
				}
			}

			foreach ( var section in content.Properties() )
			{
				foreach ( var entry in ( (JObject) section.Value ).Properties() )
				{
					Fill( entriesByType[ typesByKey[ section.Name ] ][ entry.Name ], (JObject) entry.Value, section.Name, entry.Name );
				}
			}

			// Runs only after every entry of every section is filled, so a check can follow
			// references into complete entries.
			foreach ( var entries in entriesByType.Values )
			{
				foreach ( var group in entries.Values )
				{
					group.ValidateData();
				}
			}
		}


		void Fill( object target, JObject fields, string key, string entryId )
		{
			// Starts at the runtime type and climbs to object, so path and version declared on
			// AssetBundleDefinition are filled for Beast too.
			for ( var type = target.GetType(); type != null; type = type.BaseType )
			{
				foreach ( var member in type.GetMembers( DeclaredMembers ) )
				{
					var field = member.GetCustomAttribute< CMSFieldAttribute >();
					if ( field == null )
					{
						continue;
					}

					var property = member as PropertyInfo;
					Type memberType = property != null ? property.PropertyType : ( (FieldInfo) member ).FieldType;
					object value;
					JToken token;

					if ( fields.TryGetValue( field.Name, out token ) )
					{
						value = Convert( token, memberType, member.IsDefined( typeof( CMSReferenceAttribute ) ), key, entryId, field.Name );
					}
					else
					{
						var fallback = member.GetCustomAttribute< CMSDefaultAttribute >();
						if ( fallback == null )
						{
							throw new FormatException( string.Format( "CMS: '{0}' entry '{1}' leaves out field '{2}', which has no default", key, entryId, field.Name ) );
						}
						value = fallback.Value;
					}

					if ( property != null )
					{
						property.SetValue( target, value );
					}
					else
					{
						( (FieldInfo) member ).SetValue( target, value );
					}
				}
			}
		}


		object Convert( JToken token, Type type, bool isReference, string key, string entryId, string fieldName )
		{
			// An explicit JSON null gives null for a reference-type member even without
			// CMSDefault, as with analysis_definition set to null.
			if ( token.Type == JTokenType.Null && !type.IsValueType )
			{
				return null;
			}

			// Comes before the reference check: dependencies ["talk", "search"] becomes a
			// CaseElement[2] of looked-up entries. Arrays of plain values skip this branch and go
			// to ToObject.
			if ( type.IsArray && ( isReference || typeof( CMSDataCollection ).IsAssignableFrom( type.GetElementType() ) ) )
			{
				var items = (JArray) token;
				var array = Array.CreateInstance( type.GetElementType(), items.Count );
				for ( int i = 0; i < items.Count; i++ )
				{
					array.SetValue( Convert( items[ i ], type.GetElementType(), isReference, key, entryId, fieldName ), i );
				}
				return array;
			}

			// Must precede the record check, because referenced types are CMSDataGroup and
			// therefore CMSDataCollection; otherwise an id string would be cast to JObject.
			if ( isReference )
			{
				CMSDataGroup group;
				if ( !entriesByType[ type ].TryGetValue( (string) token, out group ) )
				{
					throw new FormatException( string.Format( "CMS: '{0}' entry '{1}' field '{2}' names '{3}', which no {4} entry has", key, entryId, fieldName, token, type.Name ) );
				}
				return group;
			}

			if ( typeof( CMSDataCollection ).IsAssignableFrom( type ) )
			{
				var record = Activator.CreateInstance( type, true );
				// The outer entry's key and id are passed on, so a field missing from a nested
				// record is reported under the entry that holds it.
				Fill( record, (JObject) token, key, entryId );
				return record;
			}

			// Plain values such as numbers, strings and enums are converted by Json.NET.
			return token.ToObject( type );
		}
	}
}
