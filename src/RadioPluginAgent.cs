using System;
using Evritra.Modern.Contracts.NetworkWirelessContracts;
using Evritra.Modern.Utilities.Services.Logging;

namespace Evritra.Modern.Plugins.Core.NetworkWirelessPlugin
{
    public class RadioPluginAgent
    {
        private const int MethodGetStatus = 1;
        private const int MethodSetStatus = 2;
        private const int RadioCommandOff = 0;
        private const int RadioCommandOn = 1;
        private const int RadioCommandUnknown = 999;
        private const int RadioStatusUnknown = 999;
        private const int WiGiGInitFailed = 2;
        private const int SetRadioFailed = 0;
        private const int ResultSuccess = 0;
        private const int ResultUnknownCommand = 100;
        private const int ResultHardwareError = 110;
        private const string NoCapability = "NO_CAPABILITY";
        private const string RadioTypeNFC = "NFC-Radio-Status";
        private const string RadioTypeWiGiG = "WiGig-Radio-Status";

        private readonly DeviceRadioControl _deviceRadioControl;
        public RadioPluginAgent()
        {
            _deviceRadioControl = new DeviceRadioControl();
        }

        public RadioStatusDictionary GetNFCRadioStatus(RadioStatusDictionary _radioStatusRequest = null)
        {
            RadioStatusDictionary radioStatusDictionary = null;

            int radioStatus = _deviceRadioControl.SysGetNFCDeviceRadio();
            string radioStatusDict = string.Empty;

            if (DeviceRadioConstants.Instance.IsValidRadioStatus(radioStatus))
            {
                radioStatusDict = DeviceRadioConstants.Instance.GetRadioStatusDescriptor(radioStatus);
            }

            if (string.IsNullOrEmpty(radioStatusDict))
            {
                radioStatusDict = NoCapability;
            }

            radioStatusDictionary = GetRadioStatusResponseObject(MethodGetStatus, radioStatusDict, RadioTypeNFC);

            return radioStatusDictionary;
        }


        public RadioStatusDictionary SetNFCRadioStatus(RadioStatusDictionary _radioStatusRequest)
        {
            RadioStatusDictionary radioStatusDictionary = null;
            string command = string.Empty;

            string radioType = RadioTypeNFC;
            int radioCommand = GetRadioCommand(_radioStatusRequest, radioType);

            if (radioCommand != RadioCommandOff &&
                radioCommand != RadioCommandOn)  ///Not radio On or Off command
            {
                command = Convert.ToString(ResultUnknownCommand);
                radioStatusDictionary = GetRadioStatusResponseObject(MethodSetStatus, command, radioType);

                return radioStatusDictionary;
            }

            bool radioOn = radioCommand == RadioCommandOn;

            if (radioCommand != RadioCommandUnknown)
            {
                int result = _deviceRadioControl.SysSetNFCDeviceRadio(radioOn);
                if (result == SetRadioFailed) ///Failed to set radio state. 
                {
                    command = Convert.ToString(ResultHardwareError);
                }
                else /// successful set radio state.
                {
                    command = Convert.ToString(ResultSuccess);
                }

            }
            radioStatusDictionary = GetRadioStatusResponseObject(MethodSetStatus, command, radioType);

            return radioStatusDictionary;
        }

        public RadioStatusDictionary GetWiGiGRadioStatus(RadioStatusDictionary _radioStatusRequest = null)
        {
            RadioStatusDictionary radioStatusDictionary = null;

            bool initFlag = false;
            int radioStatus = RadioStatusUnknown;
            try
            {
                if (!_deviceRadioControl.SysInitializeWiGiG())
                {
                    radioStatus = WiGiGInitFailed;
                    initFlag = false;
                }
                else
                {
                    radioStatus = _deviceRadioControl.SysGetWiGiGDeviceRadio();
                    initFlag = true;
                }

                string radioStatusDict = string.Empty;
                if (DeviceRadioConstants.Instance.IsValidRadioStatus(radioStatus))
                {
                    radioStatusDict = DeviceRadioConstants.Instance.GetRadioStatusDescriptor(radioStatus);
                }

                if (string.IsNullOrEmpty(radioStatusDict))
                {
                    radioStatusDict = NoCapability;
                }

                radioStatusDictionary = GetRadioStatusResponseObject(MethodGetStatus, radioStatusDict, RadioTypeWiGiG);
            }
            catch (Exception ex)
            {
                Logger.Log(Logger.LogSeverity.Error, "Exception in RadioPluginAgent::GetWiGiGRadioStatus : " + ex.Message + " " + ex.StackTrace);
            }

            if (initFlag)
            {
                _deviceRadioControl.SysUnitializeWiGiG();
            }
            return radioStatusDictionary;
        }

        public RadioStatusDictionary SetWiGiGRadioStatus(RadioStatusDictionary _radioStatusRequest)
        {
            RadioStatusDictionary radioStatusDictionary = null;
            string command = string.Empty;

            string radioType = RadioTypeWiGiG;
            int radioCommand = GetRadioCommand(_radioStatusRequest, radioType);

            if (radioCommand != RadioCommandOff &&
                radioCommand != RadioCommandOn)  ///Not radio On or Off command
            {
                command = Convert.ToString(ResultUnknownCommand);
                radioStatusDictionary = GetRadioStatusResponseObject(MethodSetStatus, command, radioType);

                return radioStatusDictionary;
            }

            bool radioOn = radioCommand == RadioCommandOn;

            if (radioCommand != RadioCommandUnknown)
            {
                int result = _deviceRadioControl.SysSetWiGiGDeviceRadio(radioOn);
                if (result == SetRadioFailed || result == WiGiGInitFailed) ///Failed to set radio state. 
                {

                    command = Convert.ToString(ResultHardwareError);

                }
                else /// successful set radio state.
                {
                    command = Convert.ToString(ResultSuccess);
                }
            }
            radioStatusDictionary = GetRadioStatusResponseObject(MethodSetStatus, command, radioType);

            return radioStatusDictionary;
        }

        public RadioStatusDictionary OpenWinNetworkSharingCenter(RadioStatusDictionary _radioStatusRequest = null)
        {
            RadioStatusDictionary radioStatusDictionary = null;

            string taskResult = string.Empty;
            bool tResult = _deviceRadioControl.SysOpenWinNetworkSharingCenter();
            if(tResult)
            {
                taskResult = Convert.ToString(ResultSuccess);
            }
            else
            {
                taskResult = Convert.ToString(ResultHardwareError);

            }
            radioStatusDictionary = GetNetworkTaskResponseObject(taskResult);

            return radioStatusDictionary;
        }

        /// <summary>
        ///     Create a RadioStatusDictionary to return ILWithGenericNetworkPlugin
        /// </summary>
        /// <param name="methodtype">Radio API method type: 1-getradiostatus;2-setradiostatus</param>
        /// <param name="radiostatusdescriptor">Radio status retrun value string</param>
        /// <param name="radiotype">Radio type string</param>
        /// <returns>A RadioStatusDictionary object</returns>
        private RadioStatusDictionary GetRadioStatusResponseObject(int methodtype, string radiostatusdescriptor, string radiotype)
        {
            RadioStatusDictionary radioStatusDictionaryObj = null;
            string radiokey = GetResponseObjRadioKey(methodtype, radiotype);

            try
            {
                radioStatusDictionaryObj = new RadioStatusDictionary();
                RadioStatusDictionaryKeyValueList radiostatuskeyvalue = new RadioStatusDictionaryKeyValueList();
                RadioStatusDictionaryKeyValueListItem kvItem = new RadioStatusDictionaryKeyValueListItem();

                kvItem.Key = radiokey;
                kvItem.Value = radiostatusdescriptor;

                radiostatuskeyvalue.Item.Add(kvItem);
                radioStatusDictionaryObj.Items.Add(radiostatuskeyvalue);
            }
            catch (Exception)
            {

            }
            return radioStatusDictionaryObj;
        }


        /// <summary>
        ///     Create Radio Key according methodtype and radiotype
        /// </summary>
        /// <param name="methodtype">Radio API method type: 1-getradiostatus;2-setradiostatus</param>
        /// <param name="radiotype">Radio type string</param>
        /// <returns>Radio Key string</returns>
        private string GetResponseObjRadioKey(int methodtype, string radiotype)
        {
            string radiokey = string.Empty;

            switch (methodtype)
            {
                case MethodGetStatus:
                    radiokey = radiotype;
                    break;
                case MethodSetStatus:
                    radiokey = "Result";
                    break;
            }
            return radiokey;
        }

        /// <summary>
        ///     Get Radio command from radio status dictionary
        /// </summary>
        /// <param name="_radioStatusDictionary">Radio keyvalue request from Agent.</param>
        /// <param name="radiotype">Radio type string</param>
        /// <returns>A Radio command</returns>
        private int GetRadioCommand(RadioStatusDictionary _radioStatusDictionary, string radiotype)
        {
            int intRadioCommand = RadioCommandUnknown;
            string radiostatus = string.Empty;

            if (_radioStatusDictionary == null || _radioStatusDictionary.Items == null || _radioStatusDictionary.Items.Count == 0 ||
                _radioStatusDictionary.Items[0] == null || _radioStatusDictionary.Items[0].Item == null)
            {
                return intRadioCommand;
            }

            foreach (RadioStatusDictionaryKeyValueListItem tmp in _radioStatusDictionary.Items[0].Item)
            {
                if (tmp.Key.Equals(radiotype, StringComparison.CurrentCultureIgnoreCase))
                {
                    radiostatus = tmp.Value;
                    break;
                }
            }

            if (DeviceRadioConstants.Instance.IsValidRadioDescriptor(radiostatus))
            {
                intRadioCommand = DeviceRadioConstants.Instance.GetRadioCommandFromDescriptor(radiostatus);
            }

            return intRadioCommand;
        }

        /// <summary>
        ///     Create a Network task Response Object to return to ILWithGenericNetworkPlugin
        /// </summary>
        /// <param name="taskresult">A task executing result</param>
        /// <returns>A RadioStatusDictionary object</returns>
        private RadioStatusDictionary GetNetworkTaskResponseObject(string taskresult)
        {
            RadioStatusDictionary radioStatusDictionaryObj = null;

            try
            {
                radioStatusDictionaryObj = new RadioStatusDictionary();
                RadioStatusDictionaryKeyValueList radiostatuskeyvalue = new RadioStatusDictionaryKeyValueList();
                RadioStatusDictionaryKeyValueListItem kvItem = new RadioStatusDictionaryKeyValueListItem();

                kvItem.Key = "Result";
                kvItem.Value = taskresult;

                radiostatuskeyvalue.Item.Add(kvItem);
                radioStatusDictionaryObj.Items.Add(radiostatuskeyvalue);
            }
            catch (Exception)
            {
            }
            return radioStatusDictionaryObj;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class RadioStatusDictionary
    {

        private System.Collections.Generic.List<RadioStatusDictionaryKeyValueList> itemsField;

        public RadioStatusDictionary()
        {
            this.itemsField = new System.Collections.Generic.List<RadioStatusDictionaryKeyValueList>();
        }

        [System.Xml.Serialization.XmlElementAttribute("KeyValueList", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.Generic.List<RadioStatusDictionaryKeyValueList> Items
        {
            get
            {
                return this.itemsField;
            }
            set
            {
                this.itemsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RadioStatusDictionaryKeyValueList
    {

        private System.Collections.Generic.List<RadioStatusDictionaryKeyValueListItem> itemField;

        public RadioStatusDictionaryKeyValueList()
        {
            this.itemField = new System.Collections.Generic.List<RadioStatusDictionaryKeyValueListItem>();
        }

        [System.Xml.Serialization.XmlElementAttribute("Item", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.Collections.Generic.List<RadioStatusDictionaryKeyValueListItem> Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class RadioStatusDictionaryKeyValueListItem
    {

        private string keyField;

        private string valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }
    }
}
