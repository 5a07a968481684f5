// DbLinq 替身（DbLinq 无包可取）：实体类型的映射——带 ColumnAttribute 的成员即各列，按声明顺序。
// 不支持继承映射与关联（EntityRef/EntitySet），这些成员如实答“没有”。
using System;
using System.Collections.ObjectModel;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;

namespace DbLinq.Data.Linq.Mapping
{
    internal class AttributedMetaType : MetaType
    {
        private static readonly ReadOnlyCollection<MetaType> NoTypes = new ReadOnlyCollection<MetaType>(new MetaType[0]);

        private readonly MetaModel _model;
        private readonly MetaTable _table;
        private readonly Type _type;
        private readonly ReadOnlyCollection<MetaDataMember> _members;
        private readonly ReadOnlyCollection<MetaDataMember> _identity;

        public AttributedMetaType(MetaModel model, MetaTable table, Type type)
        {
            _model = model;
            _table = table;
            _type = type;
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            MemberInfo[] columns = type.GetProperties(flags).Cast<MemberInfo>().Concat(type.GetFields(flags))
                .Where(m => m.IsDefined(typeof(ColumnAttribute), true))
                .OrderBy(m => m.MetadataToken)
                .ToArray();
            _members = new ReadOnlyCollection<MetaDataMember>(columns
                .Select((m, i) => (MetaDataMember)new AttributedMetaDataMember(this, m, (ColumnAttribute)m.GetCustomAttributes(typeof(ColumnAttribute), true)[0], i))
                .ToList());
            _identity = new ReadOnlyCollection<MetaDataMember>(_members.Where(m => m.IsPrimaryKey).ToList());
        }

        public override MetaModel Model => _model;

        public override MetaTable Table => _table;

        public override Type Type => _type;

        public override string Name => _type.Name;

        public override bool IsEntity => true;

        public override bool CanInstantiate => !_type.IsAbstract;

        public override ReadOnlyCollection<MetaDataMember> IdentityMembers => _identity;

        public override MetaDataMember DBGeneratedIdentityMember => _identity.FirstOrDefault(m => m.IsDbGenerated);

        public override MetaDataMember VersionMember => _members.FirstOrDefault(m => m.IsVersion);

        public override MetaDataMember Discriminator => null;

        public override bool HasUpdateCheck => _members.Any(m => m.UpdateCheck != UpdateCheck.Never);

        public override bool HasInheritance => false;

        public override bool HasInheritanceCode => false;

        public override object InheritanceCode => null;

        public override bool IsInheritanceDefault => false;

        public override MetaType InheritanceDefault => null;

        public override MetaType InheritanceBase => null;

        public override MetaType InheritanceRoot => this;

        public override ReadOnlyCollection<MetaType> InheritanceTypes => new ReadOnlyCollection<MetaType>(new MetaType[] { this });

        public override ReadOnlyCollection<MetaType> DerivedTypes => NoTypes;

        public override ReadOnlyCollection<MetaDataMember> DataMembers => _members;

        public override ReadOnlyCollection<MetaDataMember> PersistentDataMembers => _members;

        public override ReadOnlyCollection<MetaAssociation> Associations => new ReadOnlyCollection<MetaAssociation>(new MetaAssociation[0]);

        public override bool HasAnyLoadMethod => false;

        public override bool HasAnyValidateMethod => false;

        public override MethodInfo OnLoadedMethod => null;

        public override MethodInfo OnValidateMethod => null;

        public override MetaType GetInheritanceType(Type type)
        {
            return type == _type ? this : null;
        }

        public override MetaType GetTypeForInheritanceCode(object code)
        {
            return null;
        }

        public override MetaDataMember GetDataMember(MemberInfo member)
        {
            return _members.FirstOrDefault(m => m.Member.Name == member.Name);
        }
    }
}
