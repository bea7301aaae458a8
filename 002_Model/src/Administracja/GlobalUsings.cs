// DBWrapper.ACL pod nazwą ACL, jak piszą ją pliki modelu po "using DBWrapper;".
global using ACL = DBWrapper.ACL;
