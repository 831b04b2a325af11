// Stand-in of Unity's UI controls (Selectable, Button, Toggle, ToggleGroup, Slider, InputField, ScrollRect) for running the game without the engine.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour
	{
		internal bool m_Interactable = true;

		internal bool interactable
		{
			get { return m_Interactable; }
			set { m_Interactable = value; }
		}
	}

	/// <summary>A tap (EngineHost.Click) runs onClick: the calls its prefab wires, then listeners added by code.</summary>
	public class Button : Selectable
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		internal ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

		internal ButtonClickedEvent onClick
		{
			get { return m_OnClick; }
			set { m_OnClick = value ?? new ButtonClickedEvent(); }
		}
	}

	public class Toggle : Selectable, IJsonFields
	{
		public enum ToggleTransition
		{
			None = 0,
			Fade = 1
		}

		public class ToggleEvent : UnityEvent<bool>
		{
		}

		public ToggleTransition toggleTransition = ToggleTransition.Fade;
		public ToggleEvent onValueChanged = new ToggleEvent();
		internal ToggleGroup m_Group;
		internal bool m_IsOn;

		internal ToggleGroup group
		{
			get { return m_Group; }
			set
			{
				if (m_Group != null)
				{
					World.RemoveRef(m_Group.m_Toggles, this);
				}
				m_Group = value;
				if (m_Group != null && IsActive())
				{
					m_Group.Register(this);
				}
			}
		}

		/// <summary>Setting it runs onValueChanged when it changes. In a group a toggle switched on switches the
		/// others off, and the only one on stays on unless the group allows none.</summary>
		public bool isOn
		{
			get { return m_IsOn; }
			set { Set(value); }
		}

		void Set(bool value)
		{
			if (m_IsOn == value)
			{
				return;
			}
			m_IsOn = value;
			if (m_Group != null && m_Group.IsActive() && IsActive())
			{
				if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.m_AllowSwitchOff))
				{
					m_IsOn = true;
					m_Group.NotifyToggleOn(this);
				}
			}
			// As Unity: the event is sent even when a group kept the toggle on.
			onValueChanged.Invoke(m_IsOn);
		}

		/// <summary>A prefab's isOn is stored as it is, without events.</summary>
		bool IJsonFields.ReadJson(string key, JsonElement value, JsonLoader loader)
		{
			if (key != "isOn")
			{
				return false;
			}
			m_IsOn = value.GetBoolean();
			return true;
		}

		/// <summary>A tap flips the toggle.</summary>
		internal void Tap()
		{
			if (IsActive() && interactable)
			{
				isOn = !isOn;
			}
		}

		internal override void EngineEnable()
		{
			m_Group?.Register(this);
		}

		internal override void EngineDisable()
		{
			if (m_Group != null)
			{
				World.RemoveRef(m_Group.m_Toggles, this);
			}
		}
	}

	public class ToggleGroup : UIBehaviour
	{
		internal bool m_AllowSwitchOff;
		[NonSerialized]
		internal readonly List<Toggle> m_Toggles = new List<Toggle>();

		internal void Register(Toggle toggle)
		{
			if (!m_Toggles.Contains(toggle))
			{
				m_Toggles.Add(toggle);
			}
		}

		internal bool AnyTogglesOn()
		{
			return m_Toggles.Exists(t => t.m_IsOn);
		}

		internal void NotifyToggleOn(Toggle toggle)
		{
			foreach (Toggle other in m_Toggles.ToArray())
			{
				if (other != toggle)
				{
					other.isOn = false;
				}
			}
		}
	}

	public class Slider : Selectable, IJsonFields
	{
		public class SliderEvent : UnityEvent<float>
		{
		}

		internal float m_MinValue;
		internal float m_MaxValue = 1f;
		internal bool m_WholeNumbers;
		internal float m_Value;
		internal SliderEvent m_OnValueChanged = new SliderEvent();

		/// <summary>A prefab's value is stored as it is, without events.</summary>
		bool IJsonFields.ReadJson(string key, JsonElement value, JsonLoader loader)
		{
			if (key != "value")
			{
				return false;
			}
			m_Value = value.GetSingle();
			return true;
		}

		/// <summary>Clamped to [minValue, maxValue]; a change runs onValueChanged.</summary>
		public virtual float value
		{
			get { return m_Value; }
			set
			{
				float v = Mathf.Clamp(value, Math.Min(m_MinValue, m_MaxValue), Math.Max(m_MinValue, m_MaxValue));
				if (m_WholeNumbers)
				{
					v = Mathf.Round(v);
				}
				if (v == m_Value)
				{
					return;
				}
				m_Value = v;
				m_OnValueChanged.Invoke(v);
			}
		}
	}

	public class InputField : Selectable, IJsonFields
	{
		public class SubmitEvent : UnityEvent<string>
		{
		}

		public class OnChangeEvent : UnityEvent<string>
		{
		}

		internal string m_Text = "";
		internal SubmitEvent m_OnEndEdit = new SubmitEvent();
		internal OnChangeEvent m_OnValueChanged = new OnChangeEvent();

		internal SubmitEvent onEndEdit
		{
			get { return m_OnEndEdit; }
			set { m_OnEndEdit = value ?? new SubmitEvent(); }
		}

		/// <summary>A prefab's text is stored as it is, without events.</summary>
		bool IJsonFields.ReadJson(string key, JsonElement value, JsonLoader loader)
		{
			if (key != "text")
			{
				return false;
			}
			m_Text = value.GetString() ?? "";
			return true;
		}

		/// <summary>A change runs onValueChanged.</summary>
		public string text
		{
			get { return m_Text; }
			set
			{
				string v = value ?? "";
				if (v == m_Text)
				{
					return;
				}
				m_Text = v;
				m_OnValueChanged.Invoke(v);
			}
		}

		/// <summary>There is no keyboard to focus here.</summary>
		public void ActivateInputField()
		{
		}

		/// <summary>The user ends the edit: onEndEdit runs with the text.</summary>
		internal void Submit()
		{
			m_OnEndEdit.Invoke(m_Text);
		}
	}

	public class ScrollRect : UIBehaviour
	{
		internal RectTransform m_Content;
		internal float m_HorizontalNormalizedPosition;
		internal float m_VerticalNormalizedPosition = 1f;

		public RectTransform content
		{
			get { return m_Content; }
			set { m_Content = value; }
		}

		public float horizontalNormalizedPosition
		{
			get { return m_HorizontalNormalizedPosition; }
			set { m_HorizontalNormalizedPosition = Mathf.Clamp01(value); }
		}

		public float verticalNormalizedPosition
		{
			get { return m_VerticalNormalizedPosition; }
			set { m_VerticalNormalizedPosition = Mathf.Clamp01(value); }
		}
	}
}
