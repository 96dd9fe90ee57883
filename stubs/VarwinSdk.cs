// Stand-in for the learning platform's SDK: only the members this project calls.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Varwin.Public
{
    public class Wrapper
    {
        public Wrapper(GameObject gameObject) { }
    }

    public class VarwinObject : MonoBehaviour { }

    public class VarwinObjectDescriptor : MonoBehaviour
    {
        public List<ComponentReference> Components = new List<ComponentReference>();
    }

    public class ComponentReference
    {
        public string Name;
        public Component Component;
    }

    public class ActionAttribute : Attribute
    {
        public ActionAttribute(params string[] names) { }
    }

    public class ActionGroupAttribute : Attribute
    {
        public ActionGroupAttribute(string name) { }
    }

    public class ArgsFormatAttribute : Attribute
    {
        public ArgsFormatAttribute(string format) { }
    }
}

// networkfire.cs imports these namespaces and uses nothing from them; a namespace exists in a
// referenced assembly only through a type, so each holds one empty internal class.
namespace Varwin.WWW { internal class Placeholder { } }
namespace Varwin.Services.Communication { internal class Placeholder { } }
namespace Varwin.UIElements { internal class Placeholder { } }
