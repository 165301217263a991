/*
 * Declares three internal attribute types in System.Runtime.CompilerServices, with compiler
 * warnings turned off for the file. Each type stores its constructor argument in a public readonly
 * field and allows only one use per target. NullableContextAttribute holds a single byte,
 * NullableAttribute holds a byte array, and RefSafetyRulesAttribute holds an int version and
 * applies only to modules.
 */
#pragma warning disable
namespace System.Runtime.CompilerServices
{
   using Type = global::System.Type;
   using Exception = global::System.Exception;
   using System;

   [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Method | AttributeTargets.Interface | AttributeTargets.Delegate, AllowMultiple = false, Inherited = false)]
   internal sealed class NullableContextAttribute : Attribute
   {
      public readonly byte Flag;

      public NullableContextAttribute(byte value)
      {
         Flag = value;
      }
   }
}
namespace System.Runtime.CompilerServices
{
   using Type = global::System.Type;
   using Exception = global::System.Exception;
   using System;

   [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.GenericParameter, AllowMultiple = false, Inherited = false)]
   internal sealed class NullableAttribute : Attribute
   {
      public readonly byte[] NullableFlags;

      /// <summary>
      /// Wraps the single byte in a one-element array, so new NullableAttribute(2) gives
      /// NullableFlags of {2}.
      /// </summary>
      public NullableAttribute(byte value)
      {
         NullableFlags = new byte[] {
            value
         };
      }

      /// <summary>
      /// Keeps the caller's array reference as given rather than copying it.
      /// </summary>
      public NullableAttribute(byte[] value)
      {
         NullableFlags = value;
      }
   }
}
namespace System.Runtime.CompilerServices
{
   using Type = global::System.Type;
   using Exception = global::System.Exception;
   using System;

   [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
   internal sealed class RefSafetyRulesAttribute : Attribute
   {
      public readonly int Version;

      public RefSafetyRulesAttribute(int version)
      {
         Version = version;
      }
   }
}
