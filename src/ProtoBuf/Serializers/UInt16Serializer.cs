/*
 * Provides protobuf-net serializers for ushort, uint, ulong and Uri values, plus the opaque
 * SubItemToken struct. Each Read ignores the value passed in and returns a freshly read one,
 * matching RequiresOldValue false and ReturnsValue true. The unsigned serializers hand straight to
 * ProtoReader and ProtoWriter. UriDecorator turns a Uri into its absolute string for the
 * serializer it wraps and reverses that on read. No constructor keeps the model it is given.
 */
using LudoProto;
using System;
using ProtoBuf;
using System.Security;
using Microsoft.Win32.SafeHandles;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;

namespace ProtoBuf.Serializers
{
    internal class UInt16Serializer : IProtoSerializer
    {
        private static readonly System.Type expectedType = typeof(ushort);
        public UInt16Serializer(ProtoBuf.Meta.TypeModel model) { }
        public virtual Type ExpectedType{get{return expectedType; } } 
        bool IProtoSerializer.RequiresOldValue{get{ return false; } }
        bool IProtoSerializer.ReturnsValue{get{ return true; } } 
        public virtual object Read(object value, ProtoBuf.ProtoReader source) { return source.ReadUInt16(); }
        /// <summary>
        /// Unboxing needs the exact type: a boxed ushort works, but a boxed int holding 5 makes
        /// this cast throw InvalidCastException.
        /// </summary>
        public virtual void Write(object value, ProtoBuf.ProtoWriter dest) { ProtoBuf.ProtoWriter.WriteUInt16((System.UInt16)value, (ProtoBuf.ProtoWriter)dest); }
    }
}
namespace ProtoBuf.Serializers
{
	internal sealed class UInt32Serializer : IProtoSerializer
	{
		private static readonly System.Type expectedType = typeof(System.UInt32);
			public UInt32Serializer(ProtoBuf.Meta.TypeModel model){}
			public System.Type ExpectedType { get { return expectedType;  }  } 
			bool IProtoSerializer.RequiresOldValue { get { return false; }  }
			bool IProtoSerializer.ReturnsValue { get { return true; }  } 
			public object Read(object value, ProtoBuf.ProtoReader source) { return source.ReadUInt32(); }
			public void Write(object value, ProtoBuf.ProtoWriter dest) { ProtoBuf.ProtoWriter.WriteUInt32((System.UInt32)value, dest); }
      }
}
namespace ProtoBuf.Serializers
{
	internal sealed class UInt64Serializer : IProtoSerializer
	{
		private static readonly System.Type expectedType = typeof(System.UInt64);
			public UInt64Serializer(ProtoBuf.Meta.TypeModel model){}
			public System.Type ExpectedType { get { return expectedType;  }  } 
			bool IProtoSerializer.RequiresOldValue { get { return false; }  }
			bool IProtoSerializer.ReturnsValue { get { return true; }  } 
			public object Read(object value, ProtoBuf.ProtoReader source) { return source.ReadUInt64(); }
			public void Write(object value, ProtoBuf.ProtoWriter dest) { ProtoBuf.ProtoWriter.WriteUInt64((System.UInt64)value, dest); }
      }
}
namespace ProtoBuf.Serializers
{
	internal sealed class UriDecorator : ProtoDecoratorBase
	{
		private static readonly System.Type expectedType = typeof(System.Uri);
			public UriDecorator(ProtoBuf.Meta.TypeModel model, IProtoSerializer tail) : base(tail){}
			public override System.Type ExpectedType { get { return expectedType;  }  } 
			public override bool RequiresOldValue { get { return false; }  }
			public override bool ReturnsValue { get { return true; }  } 
			/// <summary>
			/// Only the absolute form is sent, so a relative Uri makes AbsoluteUri throw
			/// InvalidOperationException before anything is written.
			/// </summary>
			public override void Write(object value, ProtoBuf.ProtoWriter dest) { Tail.Write(((System.Uri)value).AbsoluteUri, dest); }
			public override object Read(object value, ProtoBuf.ProtoReader source)
			{
				string s = (string)Tail.Read(null, source);
				// An empty string reads back as null rather than a Uri. Any other text must form
				// an absolute URI, or the Uri constructor throws UriFormatException.
				return s.Length == 0 ? null : new System.Uri(s);
			}
      }
}
namespace ProtoBuf
{
	/// <summary>
	/// Only code in this assembly can build a token with a chosen value or read it. Outside code
	/// can only hold and pass one, and default(SubItemToken) carries 0.
	/// </summary>
	public struct SubItemToken
	{
		internal readonly int value;
		internal SubItemToken(int value) { this.value = value; }
	}

}
