/*
 * Holds a list of predictions, each with only a description string; the lowercase property names
 * suit binding JSON fields by name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace br.com.lanraro.commons.model
{
    public class Prediction
    {
        public Prediction ()
        {

        }

        public string description { get; set; }
    }

    public class AutoCompleteObject
    {
        public AutoCompleteObject ()
        {

        }

        public IList<Prediction> predictions { get; set; }
    }
}
