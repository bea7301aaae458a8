global using NameFactory = DBWrapper.NameFactory;
