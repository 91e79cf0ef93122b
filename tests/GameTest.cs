// Each test starts a fresh game: every static field of the scripts and of the stand-ins (GlobalVariables,
// events, coroutines, time) back to its start value, a field that starts with an object getting a new one
// of its type; then the scene's ReferenceHolder.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest {

	private static Dictionary<FieldInfo, object> startValues = typeof(GlobalVariables).Assembly.GetTypes()
		.Concat(typeof(Host).Assembly.GetTypes()).Where(type => !type.IsNested)
		.SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(field => !field.IsLiteral && !field.IsInitOnly).ToDictionary(field => field, field => field.GetValue(null));

	protected GameTest(){
		foreach (KeyValuePair<FieldInfo, object> start in startValues) {
			bool plain = start.Value == null || start.Value is ValueType || start.Value is string;
			start.Key.SetValue(null, plain ? start.Value : Activator.CreateInstance(start.Key.FieldType));
		}
		Scene.referenceHolder();
	}
}
