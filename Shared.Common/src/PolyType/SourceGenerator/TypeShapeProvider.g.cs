#pragma warning disable
#nullable enable
namespace PolyType.SourceGenerator
{
    using System;
    using System.Buffers;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.ReflectionProvider;
    using PolyType.SourceGenModel;
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.2.1+ac6dc95871")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Shared_Common : SourceGenTypeShapeProvider
    {
        private ITypeShape<global::System.DateTime>? __DateTime;
        public ITypeShape<global::System.DateTime> DateTime => __DateTime ?? __Init_Singleton(ref __DateTime, __Create_DateTime());
        private ITypeShape<global::System.DateTime> __Create_DateTime()
        {
            var result = new SourceGenObjectTypeShape<global::System.DateTime>
            {
                Provider = this,
            };
            return result;
        }

        private ITypeShape<global::Shared.Common.Entities.DocumentLine>? __DocumentLine;
        public ITypeShape<global::Shared.Common.Entities.DocumentLine> DocumentLine => __DocumentLine ?? __Init_Singleton(ref __DocumentLine, __Create_DocumentLine());
        private ITypeShape<global::Shared.Common.Entities.DocumentLine> __Create_DocumentLine()
        {
            var result = new SourceGenObjectTypeShape<global::Shared.Common.Entities.DocumentLine>
            {
                PropertiesFactory = __CreateProperties_DocumentLine,
                ConstructorFactory = __CreateConstructor_DocumentLine,
                Provider = this,
            };
            return result;
        }
    }
}
#pragma warning restore
