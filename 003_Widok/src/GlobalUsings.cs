global using NameFactory = DBWrapper.NameFactory;
global using ACL = DBWrapper.ACL;
