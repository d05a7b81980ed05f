/*
 * Collects, by reflection, the public methods of a given type that carry
 * CG_LookupDataBoundAttribute. Each one becomes a CG_ReflectionItem whose SourceCode is a call
 * template with a {0} slot for the editor. CG_ConfigLookUpEdit later fills that slot with
 * string.Format when it emits a BindingMethod binding. Parameters after the first are filled with
 * default literals built from their types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;

namespace DRAROVIO.CodeGeneratorCore
{
    /// <summary>
    /// 通过反射扫描得到的方法集合，每个方法对应LookupEdit的数据源
    /// </summary>
    public class CG_LookUpByMethod
    {
        // Properties
        private List<CG_ReflectionItem> _Result;

        public List<CG_ReflectionItem> Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        // Constructors
        public CG_LookUpByMethod()
        {
            _Result = new List<CG_ReflectionItem>(0);
        }

        /// <summary>
        /// Scans the public methods of the type, static and instance, including inherited ones,
        /// that have the attribute declared directly on them; only the first matching attribute is
        /// used. Each call appends to Result and never clears it, so loading the same type twice
        /// produces duplicate entries with different DataKeys.
        /// </summary>
        public void Load(Type DataBinderTools)
        {
            CG_LookupDataBoundAttribute itemClass;
            object[] objs;
            MethodInfo[] methodinfos = DataBinderTools.GetMethods();
            foreach (MethodInfo method in methodinfos)
            {
                objs = method.GetCustomAttributes(typeof(CG_LookupDataBoundAttribute), false);
                if (objs.Length == 0) continue;

                //已经通过编译，可以转型
                itemClass = objs[0] as CG_LookupDataBoundAttribute;

                CG_ReflectionItem item = new CG_ReflectionItem();
                item.DataKey = System.Guid.NewGuid().ToString();
                item.DataName = itemClass.BoundName;
                item.EditorType = itemClass.EditorType;
                ParameterInfo[] pis = method.GetParameters();

                // Single-parameter methods take the editor as their only argument. Methods with
                // zero or several parameters go through GetParameterDefaultValue; with zero
                // parameters it also returns "({0});", so the output is the same.
                if (pis.Length == 1)
                    item.SourceCode = DataBinderTools.Name + "." + method.Name + "({0});";
                else
                    item.SourceCode = DataBinderTools.Name + "." + method.Name + GetParameterDefaultValue(pis);

                _Result.Add(item);
            }
        }

        /// <summary>
        /// Builds an argument list whose first slot is the {0} editor placeholder and whose later
        /// slots are literal defaults. For example, parameters (editor, string, bool, int) give
        /// "({0},String.Empty,false,0);".
        /// </summary>
        private string GetParameterDefaultValue(ParameterInfo[] pis)
        {
            StringBuilder sb = new StringBuilder("({0}");

            foreach (ParameterInfo pi in pis)
            {
                // Index 0 is skipped because the {0} placeholder already stands for it.
                if (Array.IndexOf(pis, pi) > 0)
                {
                    if (pi.ParameterType.FullName == "System.String")
                    {
                        sb.Append(",String.Empty");
                    }
                    else
                    {
                        // For value types, CreateInstance yields the default value, and ToLower
                        // turns "False" into the C# literal "false".
                        object obj = pi.ParameterType.Assembly.CreateInstance(pi.ParameterType.FullName);
                        sb.Append("," + obj.ToString().ToLower());
                    }
                }
            }
            sb.Append(");");
            return sb.ToString();
        }
    }
}
