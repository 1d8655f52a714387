/*
 * Wraps a DateTime together with a kind value and converts it to and from a fixed 28-byte buffer.
 * GetData picks one text per kind: a fixed string for each special kind, or the time formatted
 * with an invariant-culture pattern for Normal. It hands that text and the buffer to
 * Getter.CreateClient. SetData reads text back with Getter.PushClient and matches it against the
 * same strings, so both directions must keep using the same worker ids (2990, 3022, 3054, 3086).
 * The static constructor builds one shared instance per special kind.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;

using CyneRa.PelleRio.Exceptions;
using CyneRa.Common;
using CyneRa.Filter;

namespace CyneRa.PelleRio;

public sealed partial class AwnDateTime
{
	/// <summary>
	/// SetData gives the special kinds placeholder values here: tick 0 for both query kinds, and
	/// 1111-11-11 11:11:11 for NotUsed.
	/// </summary>
	private DateTime _time;

	private AwnDateTimeType _type;
	/// <summary>
	/// Special kinds report 0 here, even though Time still returns their placeholder value.
	/// </summary>
	public long Ticks
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			if (Type == AwnDateTimeType.Normal)
			{
				return _time.Ticks;
			}
			return 0L;
		}
	}
	public DateTime Time
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _time;
		}
	}
	public AwnDateTimeType Type
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return _type;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private set
		{
			_type = value;
		}
	}
	private const string AsteriskFill = "**************";
	private const string SpaceFill = "              ";
	private const string OneFill = "11111111111111";
	/// <summary>
	/// Each of these is created once in the static constructor, with the matching special kind.
	/// </summary>
	public static readonly AwnDateTime NotUsed;
	public static readonly AwnDateTime QueryAll;
	public static readonly AwnDateTime QueryLast;
	[MethodImpl(MethodImplOptions.NoInlining)]
	public byte[] GetData()
	{
		string text;
		// The buffer is 28 bytes whatever the kind.
		byte[] array = new byte[28];
		switch(Type){
			case AwnDateTimeType.NotUsed:
				text = TemplateStateFilter.InstantiateWorker(3054);
				break;
			case AwnDateTimeType.TimeQueryAll:
				text = TemplateStateFilter.InstantiateWorker(2990);
				break;
			case AwnDateTimeType.TimeQueryLast:
				text = TemplateStateFilter.InstantiateWorker(3022);
				break;
			default:
				// Normal and any unlisted kind are formatted with the invariant culture, so the
				// text does not depend on the thread's culture.
				text = this._time.ToString(TemplateStateFilter.InstantiateWorker(3086), (IFormatProvider)CultureInfo.InvariantCulture);
				break;
		}
		Getter.CreateClient(text, array);
		return array;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static implicit operator DateTime(AwnDateTime dateTime)
	{
		// A special kind converts to its placeholder DateTime rather than failing, and a null
		// argument throws NullReferenceException.
		return dateTime.Time;
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetData(byte[] byteArray)
	{
		string text = Getter.PushClient(byteArray);
		if(text.Equals(TemplateStateFilter.InstantiateWorker(2990))){
			this.Type = AwnDateTimeType.TimeQueryAll;
			this._time = new DateTime(0L);
		} else if(text.Equals(TemplateStateFilter.InstantiateWorker(3022)) || 0 == text.Length){
			this.Type = AwnDateTimeType.TimeQueryLast;
			this._time = new DateTime(0L);
		} else if(text.Equals(TemplateStateFilter.InstantiateWorker(3054))){
			this.Type = AwnDateTimeType.NotUsed;
			this._time = new DateTime(1111, 11, 11, 11, 11, 11);
		} else{
			// Type is set to Normal before parsing. On FormatException, Type stays Normal while
			// _time falls back to tick 0, and the offending text travels in
			// AwnIllegalDateTimeException.
			try{
				this.Type = AwnDateTimeType.Normal;
				this._time = DateTime.ParseExact(text, TemplateStateFilter.InstantiateWorker(3086), (IFormatProvider)CultureInfo.InvariantCulture);
			} catch(FormatException innerException){
				this._time = new DateTime(0L);
				throw new AwnIllegalDateTimeException(text, innerException);
			}
		}
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string ToString()
	{
		if(this.Type == AwnDateTimeType.Normal){
			// Unlike GetData, this uses the current culture's short date and time forms.
			return this._time.ToShortDateString() + TemplateStateFilter.InstantiateWorker(236) + this._time.ToShortTimeString();
		}
		// For special kinds, the text from GetData is decoded back out of its buffer and wrapped
		// in the same marker on both sides.
		return TemplateStateFilter.InstantiateWorker(3118) + Getter.DestroyClient(this.GetData()) + TemplateStateFilter.InstantiateWorker(3118);
	}
	[MethodImpl(MethodImplOptions.NoInlining)]
	static AwnDateTime()
	{
		AwnDateTime.NotUsed = new AwnDateTime(AwnDateTimeType.NotUsed);
		AwnDateTime.QueryAll = new AwnDateTime(AwnDateTimeType.TimeQueryAll);
		AwnDateTime.QueryLast = new AwnDateTime(AwnDateTimeType.TimeQueryLast);
	}
}
