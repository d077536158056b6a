// Plays Unity's part for AdManager: sets the inspector's fields from the arguments (Name=value),
// calls Awake and Start, then for each line of standard input calls the method its first word
// names, with the next word as its argument, as a game's buttons and scripts would.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Unity {
    private const BindingFlags Declared = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance
        | BindingFlags.Static | BindingFlags.DeclaredOnly;

    static void Main(string[] args) {
        AdManager adManager = Start(args);
        string line;
        while ((line = Console.ReadLine()) != null) {
            string[] words = line.Split(' ');
            MethodInfo method = typeof(AdManager).GetMethod(words[0], Declared);
            if (method == null) {
                Console.WriteLine("AdManager has no method " + words[0]);
                continue;
            }
            object[] arguments = method.GetParameters().Select((parameter, i) => Parse(words[i + 1], parameter.ParameterType)).ToArray();
            object result = method.Invoke(adManager, arguments);
            if (method.ReturnType != typeof(void)) {
                Console.WriteLine(result);
            }
        }
    }

    public static AdManager Start(params string[] fields) {
        AdManager adManager = new GameObject("AdManager").AddComponent<AdManager>();
        foreach (string[] pair in fields.Select(field => field.Split('=', 2))) {
            FieldInfo field = typeof(AdManager).GetField(pair[0], Declared);
            field.SetValue(adManager, Parse(pair[1], field.FieldType));
        }
        typeof(AdManager).GetMethod("Awake", Declared).Invoke(adManager, null);
        typeof(AdManager).GetMethod("Start", Declared).Invoke(adManager, null);
        return adManager;
    }

    private static object Parse(string value, Type type) {
        return type.IsEnum ? Enum.Parse(type, value) : Convert.ChangeType(value, type);
    }
}
