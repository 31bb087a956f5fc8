/*
 * Models a distance response as rows of elements. Each element holds a status string and a
 * distance, which is given both as display text and as an integer value. The property names are
 * lowercase so JSON fields can bind to them by name.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace br.com.lanraro.commons.model
{
    public class Distance
    {
        public Distance()
        {
        }

        public String text { get; set; }

        public int value { get; set; }
    }

    public class Element
    {
        public Element()
        {
        }

        public Distance distance{ get; set; }

        public string status { get; set; }

    }

    public class Row
    {
        public Row()
        {
        }

        public List<Element> elements{ get; set; }
    }

    public class DistanceObject
    {
        public DistanceObject()
        {
        }

        public List<Row> rows{ get; set; }
    }
}
