using UnityEngine;
using System.Text;


namespace Drarario
{
    /// <summary>
    /// Shows an entity icon whose path comes from entityId and size. Ids of 0 or -1 leave it
    /// cleared.
    /// </summary>
    public class LazyEntityImage : LazyImage
    {
        private enum EntityType
        {
            None = 0,
            Item = 1,
            General = 2,
            Weapon = 3,
            Armor = 4,
            Horse = 5,
            Relic = 6,
            GeneralFrag = 7,
            WeaponFrag = 8,
            ArmorFrag = 9,
            HorseFrag = 10,
            RelicFrag = 11,
        }

        private enum EntitySize
        {
            Small = 0,
            Middle,
            Large,
        }

        [SerializeField]
        [ReadOnly]
        private int entityId;

        [SerializeField]
        [ReadOnly]
        private int skillId;

        [SerializeField]
        private EntitySize size;

        public int EntityId
        {
            get { return entityId; }
            set 
            {
                // Setting the same id returns early, so the current image is neither cleared nor
                // reloaded.
                if (value != entityId)
                {
                    Clear();
                }
                else
                {
                    return;
                }
                entityId = value;

                // 0 and -1 mean no entity: the image is cleared and Url is not set.
                if (entityId == 0 || entityId == -1)
                    return;

                Url = UrlOfEntity();
            }
        }

        private string UrlOfSkill()
        {
            // size is appended by its enum name, so the folders are Small, Middle or Large.
            return new StringBuilder("Entity/Skill/").Append(size).Append("/").Append(entityId).Append(".png").ToString();
        }

        private string UrlOfEntity()
        {
            // Ids below 100000 are taken as skill ids.
            if (entityId < 100000)
            {
                return UrlOfSkill();
            }
            // The type is the id divided by 100000, e.g. 300123 gives 3 (Weapon) and
            // "Entity/Equip/Small/300123.png".
            EntityType type = (EntityType)(entityId / 100000);
            switch (type)
            {
                case EntityType.General:
                    return UrlOfGeneral();
                case EntityType.Weapon:
                case EntityType.Armor:
                case EntityType.Horse:
                case EntityType.Relic:
                case EntityType.RelicFrag:
                    return UrlOfEquip();
                case EntityType.Item:
                    return UrlOfItem();
                default:
                    // None, the GeneralFrag/WeaponFrag/ArmorFrag/HorseFrag types and any value
                    // outside the enum give a null Url.
                    return null;
            }
        }

        private string UrlOfGeneral()
        {
            return new StringBuilder("Entity/General/").Append(size).Append("/").Append(entityId).Append(".png").ToString();
        }

        private string UrlOfEquip()
        {
            return new StringBuilder("Entity/Equip/").Append(size).Append("/").Append(entityId).Append(".png").ToString();
        }

        private string UrlOfItem()
        {
            return new StringBuilder("Entity/Other/").Append(size).Append("/").Append(entityId).Append(".png").ToString();
        }
    }
}
