// Part of the engine stand-in (UnityEngine is not available here): the plain-text views, files
// src/Resources/<path>.prefab, that give a blank prefab the few facts of the project's missing
// Unity prefab that its code reads. One rule a line; '#' starts a comment.
//   Script                 the prefab's root carries this script (with none named, the root
//                          carries the script named like the file)
//   Type.field N           that array has N elements, on every instance of Type in the prefab's
//                          tree, blank children included (a null element becomes a blank child)
//   Type.field otherField  the field holds the same object as otherField (a GameObject field
//                          given a component's field: that component's GameObject)
//   Type.path V...         sets what the path reaches from Type (fields and properties, with [i]
//                          for an element): one number or word, or 2 to 4 numbers for a Vector2,
//                          Vector3, Rect or Color; e.g. `Carousel.slots[1].transform.position 0.3 0.6 0`;
//                          an array of objects given a number gets that many elements, blank
//                          children where empty; an object given a path (otherField above
//                          included) gets what that path reaches from the same Type, e.g.
//                          `Menu.focus.nodes[0].button bt_Start`, and `null` leaves it empty, as
//                          a prefab leaves a field that the code sets; no blank child is left for
//                          it. Rules apply in the file's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    internal sealed class View
    {
        private sealed class Rule
        {
            public string type;
            public string[] path;
            public string[] values;
        }

        internal readonly List<string> scripts = new List<string>();
        private readonly List<Rule> rules = new List<Rule>();

        internal View(string[] lines)
        {
            foreach (string raw in lines)
            {
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0)
                    continue;
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                int dot = words[0].IndexOf('.');
                if (dot < 0)
                    scripts.Add(words[0]);
                else
                    rules.Add(new Rule
                    {
                        type = words[0].Substring(0, dot),
                        path = words[0].Substring(dot + 1).Split('.'),
                        values = words[1..]
                    });
            }
        }

        private IEnumerable<Rule> RulesFor(MonoBehaviour mb)
        {
            foreach (Rule r in rules)
                for (Type t = mb.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                    if (t.Name == r.type)
                    {
                        yield return r;
                        break;
                    }
        }

        private Rule FieldRule(MonoBehaviour mb, string field)
        {
            foreach (Rule r in RulesFor(mb))
                if (r.path.Length == 1 && r.path[0] == field && r.values.Length == 1)
                    return r;
            return null;
        }

        /// <summary>The length the view gives this array field, or -1.</summary>
        internal int ArrayLength(MonoBehaviour mb, string field)
        {
            Rule r = FieldRule(mb, field);
            int n;
            return r != null && int.TryParse(r.values[0], out n) ? n : -1;
        }

        /// <summary>The other field whose object this object field holds, or null.</summary>
        internal string SameAs(MonoBehaviour mb, string field)
        {
            Rule r = FieldRule(mb, field);
            return r != null && !IsNumber(r.values[0]) ? r.values[0] : null;
        }

        /// <summary>Sets the values, once the script's fields are filled.</summary>
        internal void SetValues(MonoBehaviour mb)
        {
            foreach (Rule r in RulesFor(mb))
            {
                // A field's array length and other field are for the filling.
                Type fieldType = r.path.Length == 1 ? MemberType(mb, r.path[0]) : null;
                if (fieldType != null && (fieldType.IsArray || typeof(Object).IsAssignableFrom(fieldType)))
                    continue;
                object target = Resolve(mb, string.Join(".", r.path, 0, r.path.Length - 1));
                Set(mb, target, r.path[r.path.Length - 1], r.values);
            }
        }

        /// <summary>What the path (members and [i], split by dots) reaches from the object.</summary>
        internal static object Resolve(object from, string path)
        {
            if (path == "null")
                return null;
            foreach (string segment in path.Split('.', StringSplitOptions.RemoveEmptyEntries))
                from = Get(from, segment);
            return from;
        }

        private static bool IsNumber(string s)
        {
            float f;
            return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);
        }

        private static MemberInfo Member(Type type, string name)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type t = type; t != null; t = t.BaseType)
            {
                MemberInfo m = (MemberInfo)t.GetField(name, flags | BindingFlags.DeclaredOnly) ?? t.GetProperty(name, flags | BindingFlags.DeclaredOnly);
                if (m != null)
                    return m;
            }
            throw new ArgumentException("View: " + type.Name + " has no member " + name);
        }

        private static Type MemberType(object target, string name)
        {
            MemberInfo m = Member(target.GetType(), name);
            return m is FieldInfo ? ((FieldInfo)m).FieldType : ((PropertyInfo)m).PropertyType;
        }

        /// <summary>The value of a member, or of an element where the segment ends in [i].</summary>
        private static object Get(object target, string segment)
        {
            int bracket = segment.IndexOf('[');
            string name = bracket < 0 ? segment : segment.Substring(0, bracket);
            MemberInfo m = Member(target.GetType(), name);
            object value = m is FieldInfo ? ((FieldInfo)m).GetValue(target) : ((PropertyInfo)m).GetValue(target);
            if (bracket >= 0)
                value = ((IList)value)[int.Parse(segment.Substring(bracket + 1, segment.Length - bracket - 2))];
            return value;
        }

        private void Set(MonoBehaviour mb, object target, string name, string[] words)
        {
            MemberInfo m = Member(target.GetType(), name);
            Type type = MemberType(target, name);
            float[] n = Array.ConvertAll(words, w => IsNumber(w) ? float.Parse(w, CultureInfo.InvariantCulture) : 0f);
            object value;
            if (type.IsArray && target is MonoBehaviour)
                value = Engine.Sized((Array)Get(target, name), (int)n[0], (MonoBehaviour)target, name, this);
            else if (typeof(Object).IsAssignableFrom(type))
            {
                Engine.DropBlank(Get(target, name), target as Component, name);
                value = Engine.AsFieldValue(type, Resolve(mb, words[0]));
            }
            else if (type == typeof(Vector2))
                value = new Vector2(n[0], n[1]);
            else if (type == typeof(Vector3))
                value = new Vector3(n[0], n[1], n[2]);
            else if (type == typeof(Rect))
                value = new Rect(n[0], n[1], n[2], n[3]);
            else if (type == typeof(Color))
                value = new Color(n[0], n[1], n[2], n[3]);
            else if (type.IsEnum)
                value = Enum.Parse(type, words[0]);
            else
                value = Convert.ChangeType(words[0], type, CultureInfo.InvariantCulture);
            if (m is FieldInfo)
                ((FieldInfo)m).SetValue(target, value);
            else
                ((PropertyInfo)m).SetValue(target, value);
        }
    }
}
