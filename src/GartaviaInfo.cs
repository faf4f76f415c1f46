/*
 * A serializable record for one site entry, holding an integer Id, a DateTime Date and otherwise
 * only string values. Every property reads and writes its own private field with no checks or
 * conversion, so any parsing, range rule or comparison of these values is left to the code that
 * uses them. Unset strings stay null, Id stays 0 and Date stays DateTime.MinValue.
 */
using System;

namespace gartavia
{
    /// <summary>
    /// Runtime serialization stores the private fields, not the properties, so renaming a field
    /// such as _datetime changes the serialized form even though the property names stay the same.
    /// </summary>
    [Serializable]
    public class GartaviaInfo
    {

        private Int32 _id;

        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _type;

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _url;

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        private string _man;

        public string Man
        {
            get { return _man; }
            set { _man = value; }
        }
        private string _state;

        public string State
        {
            get { return _state; }
            set { _state = value; }
        }
        private string _zsl;

        public string Zsl
        {
            get { return _zsl; }
            set { _zsl = value; }
        }
        private string _jsl;

        public string Jsl
        {
            get { return _jsl; }
            set { _jsl = value; }
        }
        private DateTime _datetime;

        /// <summary>
        /// The property is named Date while its field is _datetime, so serialized data and code see
        /// different names.
        /// </summary>
        public DateTime Date
        {
            get { return _datetime; }
            set { _datetime = value; }
        }
        private string _goolpr;

        public string GoolPR
        {
            get { return _goolpr; }
            set { _goolpr = value; }
        }
        private string _bwight;

        public string Bwight
        {
            get { return _bwight; }
            set { _bwight = value; }
        }
        private string _bkz;

        public string BKZ
        {
            get { return _bkz; }
            set { _bkz = value; }
        }
        private string _chinaAlexa;

        /// <summary>
        /// ChinaAlexa and Alexa use separate fields, so setting one never changes the other.
        /// </summary>
        public string ChinaAlexa
        {
            get { return _chinaAlexa; }
            set { _chinaAlexa = value; }
        }
        private string _alexa;

        public string Alexa
        {
            get { return _alexa; }
            set { _alexa = value; }
        }
        private string _flinkdan;

        public string Flinkdan
        {
            get { return _flinkdan; }
            set { _flinkdan = value; }
        }
        private string _flinkzong;

        /// <summary>
        /// Flinkzong and Flinkdan are likewise independent strings with no link kept between them.
        /// </summary>
        public string Flinkzong
        {
            get { return _flinkzong; }
            set { _flinkzong = value; }
        }
    }
}
