/*
 * Names an output pattern and holds its step length in seconds and its increments, plus a list of
 * selectable step lengths that is not serialized.
 */
#region Directives
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Microsoft.Practices.EnterpriseLibrary.Validation.Validators;
using IxdaRen.Software.Framework.FireSystems.ObjectModel.Resources;
using System.Xml.Serialization;
#endregion 

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
   public class OutputPattern
   {
       #region Constructors

        public OutputPattern()
       {

           Increments = new OutputPatternIncrementCollection();
           // Runs after the field initializer, so the list already exists; each new object gets
           // the pairs 0.5 and 0.1, also on deserialization, because XmlSerializer calls this
           // constructor.
           IncrementValues.Add(new KeyValuePair<string, float>("0.5", 0.5f));
           IncrementValues.Add(new KeyValuePair<string, float>("0.1", 0.1f));
       }
       #endregion

       public string Name { get; set; }
       public float IncrementSeconds { get; set; }
       public OutputPatternIncrementCollection Increments { get; set; }
       [XmlIgnore]
       public List<KeyValuePair<string, float>> IncrementValues = new List<KeyValuePair<string, float>>();
    }
}
