using System;
using System.Collections.Generic;

namespace IxdaRen.Software.Framework.FireSystems.ObjectModel
{
	/// <summary>
	/// All modules (Annunciators, Pull boxes, input modules, output modules, gateways, etc) shall
	/// inherit from this class.
	/// </summary>
	public abstract class AbstractModule
	{
		/// <summary>
		/// Settable so a serializer can restore it.
		/// </summary>
		public virtual int ModuleID { get; set; }

		public virtual string Name { get; set; }

        /// <value>The source type.</value>
		public string SourceTypeName
		{
			get
			{
                // Includes assembly and version, so a saved value only names the same type while
                // that assembly identity stays unchanged.
                return this.GetType().AssemblyQualifiedName;
			}
		}

		/// <summary>
		/// Each subclass supplies Type and Model; they have no setters, so they are derived rather
		/// than stored.
		/// </summary>
		public abstract int Type { get; }

		public abstract ModuleModels Model { get; }

		public virtual bool IsInternal { get; set; }

		/// <summary>
		/// Both names come from the concrete subclass; RulesetName is presumably the Validation
		/// Application Block ruleset to run for this module.
		/// </summary>
		public abstract string BaseName { get; }
		public abstract string RulesetName { get; }

		/// <value><c>true</c> if [VIP CE4 installed]; otherwise, <c>false</c>.</value>
		public virtual bool VIPCE4Installed { get;  set;}

		/// <value><c>true</c> if [VIP SW16 installed]; otherwise, <c>false</c>.</value>
		public virtual bool VIPSW16Installed{ get;  set;}

		/// <value>The output voltage.</value>
		public virtual int OutputVoltage { get;  set;}

		/// <value>The gain of the microphone.</value>
		public virtual int MicrophoneGain { get;  set;}

		/// <value>The gain of the aux input.</value>
		public virtual int AuxInputGain { get;  set;}

		/// <value>The tone gain.</value>
		public virtual int ToneGain { get;  set;}

		/// <value>The gain of the message.</value>
		public virtual int MessageGain { get;  set;}

		/// <value>The type of the microphone.</value>
		public virtual int MicrophoneType { get;  set;}

		/// <value>The associated keypad.</value>
		public virtual int AssociatedKeypad { get;  set;}

		/// <value><c>true</c> if [extended features]; otherwise, <c>false</c>.</value>
		public virtual bool ExtendedFeatures { get; set; }

		/// <value>The I7800 varient.</value>
		public virtual int i7800Varient { get;  set;}

		/// <value><c>true</c> if [amp2 backs up amp1]; otherwise, <c>false</c>.</value>
		public virtual bool amp2BacksUpAmp1 { get;  set;}

		/// <value><c>true</c> if [backup daughtercard installed]; otherwise, <c>false</c>.</value>
		public virtual bool backupDaughtercardInstalled { get;  set;}

		/// <value>
		/// 	<c>true</c> if this instance is extended feature supported; otherwise, <c>false</c>.
		/// </value>
		public virtual bool IsExtendedFeatureSupported { get; set; }

		/// <value><c>true</c> if [ECS priority_ low]; otherwise, <c>false</c>.</value>
		public virtual bool ECSPriority_Low { get;  set;}

		/// <value><c>true</c> if [ECS priority_ normal]; otherwise, <c>false</c>.</value>
		public virtual bool ECSPriority_Normal { get;  set;}

		/// <value><c>true</c> if [ECS priority_ high]; otherwise, <c>false</c>.</value>
		public virtual bool ECSPriority_High { get;  set;}

		#region "Hacking Mod types in"
        /// <summary>
        /// LSTs the module types.
        /// </summary>
        /// <value>The LST module types.</value>
        [System.Xml.Serialization.XmlIgnore()]
		public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, int>> LstModuleTypes
		{
            // Lists every ModuleModels value regardless of the concrete module type, and is
            // rebuilt on every read.
            get
            {
                return AbstractPanel.PopulateListWithEnum(typeof(ModuleModels));
            }
		}
		#endregion

		#region "Gateway & ALIMM Stuff"
		/// <value>The baud rate.</value>
		public virtual int BaudRate { get;  set;}

		/// <value>The data bits.</value>
		public virtual int DataBits { get;  set;}

		/// <value>The stop bits.</value>
		public virtual int StopBits { get;  set;}

		/// <value>The parity.</value>
		public virtual int Parity { get;  set;}

		/// <value>The type of the port.</value>
		public virtual int PortType { get;  set;}

		/// <value><c>true</c> if [is parallel port supervised]; otherwise, <c>false</c>.</value>
		public virtual bool IsParallelPortSupervised { get;  set;}
		#endregion

		#region "New Appliance Properties"
		/// <value><c>true</c> if [S wiring style]; otherwise, <c>false</c>.</value>
		public virtual bool SWiringStyle { get;  set;}
		#endregion
	}
}
