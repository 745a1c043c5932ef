apt-get update && apt-get install -y mono-fastcgi-server4 nginx-light postgresql curl
pg_ctlcluster 15 main start
su postgres -c "psql -c \"alter user postgres password 'pg'\" -f -" < db/PageView.sql
dotnet build src/TongJi
fastcgi-mono-server4 /applications=/:src/TongJi /socket=tcp:127.0.0.1:9000 &
nginx -c $PWD/nginx.conf
