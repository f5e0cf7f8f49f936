SELECT OrganizationSys, Name FROM Organizations ORDER BY Name;
